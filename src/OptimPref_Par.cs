using UnityEngine;

/// <summary>
/// The root component of an item prefab. Optim_Par finds the grid's items by it.
/// </summary>
public class OptimPref_Par : MonoBehaviour
{
}

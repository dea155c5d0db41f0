using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The painter mode. Holds the swatches that Optim_Mode3 registers.
/// </summary>
public class PainterGame : MonoBehaviour
{
    public static PainterGame Instance;

    public List<Mode3_SelectColor> colorsUP = new List<Mode3_SelectColor>();
    public List<Mode3_SelectColor> colorsDown = new List<Mode3_SelectColor>();

    void Awake()
    {
        Instance = this;
    }
}

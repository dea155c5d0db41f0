using UnityEngine;

/// <summary>
/// The make-mode item prefab's parts that Optim_Make fills.
/// </summary>
public class OptimPref_Make : OptimPref_Par
{
    public UI2DSprite ui2dSprite;
    public Mode4_Button mode4Button;
    public CustomCurrencyLI lockItem;
}

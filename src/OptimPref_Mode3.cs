using UnityEngine;

/// <summary>
/// The painter-mode swatch prefab's parts that Optim_Mode3 fills.
/// </summary>
public class OptimPref_Mode3 : OptimPref_Par
{
    public UI2DSprite ui2dSprite;
    public Mode3_SelectColor mode3_SelectColor;
    public CustomCurrencyLI lockItem;
}

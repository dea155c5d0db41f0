using UnityEngine;

/// <summary>
/// A painter-mode colour swatch. Up and Down swatches are registered with PainterGame.
/// </summary>
public class Mode3_SelectColor : MonoBehaviour
{
    public Color color;
    public Mode3_SelectColor_Type type;

    /// <summary>
    /// Tints the UI2DSprite on this object with color.
    /// </summary>
    public void UpdateColor()
    {
        GetComponent<UI2DSprite>().color = color;
    }
}

public enum Mode3_SelectColor_Type
{
    Up,
    Down,
    Additional
}

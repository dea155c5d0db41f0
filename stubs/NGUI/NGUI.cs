// A small working replacement of the NGUI parts that the scripts call, not NGUI itself.
using UnityEngine;

/// <summary>Lays its active children out when enabled, then switches itself off.</summary>
public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement;
    public float cellWidth;
    public float cellHeight;
    public int maxPerLine;

    void OnEnable()
    {
        int k = 0;
        for (int i = 0; i < transform.childCount; i++)
        {
            var child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
            {
                continue;
            }

            int line = maxPerLine > 0 ? k / maxPerLine : 0;
            int place = maxPerLine > 0 ? k % maxPerLine : k;
            child.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(place * cellWidth, -line * cellHeight, 0)
                : new Vector3(line * cellWidth, -place * cellHeight, 0);
            k++;
        }

        enabled = false;
    }
}

public class UIScrollView : MonoBehaviour
{
    Vector3 startPosition;

    void Awake()
    {
        startPosition = transform.localPosition;
    }

    /// <summary>Puts the view back where it stood when it woke.</summary>
    public void ResetPosition()
    {
        transform.localPosition = startPosition;
    }
}

public class UI2DSprite : MonoBehaviour
{
    public Sprite sprite2D;
    public int width;
    public int height;
    public Color color = new Color(1, 1, 1);
}

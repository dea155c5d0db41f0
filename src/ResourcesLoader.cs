using UnityEngine;

/// <summary>
/// Loads sprites from Resources for the menus.
/// </summary>
public static class ResourcesLoader
{
    /// <summary>
    /// Logs an error naming the path and returns null when no sprite is there.
    /// </summary>
    public static Sprite LoadSprite(string path)
    {
        var sprite = Resources.Load<Sprite>(path);

        if (sprite == null)
        {
            Debug.LogError("Sprite not found : " + path);
        }

        return sprite;
    }
}

// Stand-in for the Unity engine (the host), not the engine itself: its values, attributes,
// console, resources and saved progress, as far as the scripts call them.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a = 1f);

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class ContextMenuAttribute : System.Attribute
    {
        public readonly string menuItem;

        public ContextMenuAttribute(string itemName)
        {
            menuItem = itemName;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Out.WriteLine(message);
        }

        public static void LogError(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    public static class Resources
    {
        /// <summary>The file Resources/path.png beside the running program, else null.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            if (!File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".png")))
            {
                return null;
            }

            return new T { name = Path.GetFileName(path) };
        }

        public static void UnloadUnusedAssets()
        {
        }
    }

    /// <summary>Saved progress, kept in memory.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }
}

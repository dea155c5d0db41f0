// Stand-in for the Unity engine (the host), not the engine itself: the object model that the
// scripts call, behaving as Unity does for those calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Copies a GameObject and all it holds as the last child of parent. Fields that point at
        /// objects inside the original point at their copies; the copied components wake.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            var copies = new Dictionary<Object, Object>();
            var copy = CopyTree((GameObject)(Object)original, parent, copies);

            var components = copies.Values.OfType<Component>().Where(c => !(c is Transform)).ToList();
            foreach (var component in components)
            {
                for (var type = component.GetType(); type != null; type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.GetValue(component) is Object target && copies.TryGetValue(target, out var targetCopy))
                        {
                            field.SetValue(component, targetCopy);
                        }
                    }
                }
            }

            // Unlike Unity, which copies only serialized fields and gives inactive objects no
            // Awake until they are switched on, every field here is copied by MemberwiseClone, and
            // every copied component gets Awake, and OnEnable if enabled, whatever its object's
            // activeSelf.
            components.ForEach(c => c.Wake());
            return (T)(Object)copy;
        }

        static GameObject CopyTree(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(original.name) { activeSelf = original.activeSelf };
            copies[original] = copy;
            copies[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.SetParent(parent);

            foreach (var component in original.components.Where(c => !(c is Transform)))
            {
                var componentCopy = (Component)component.MemberwiseClone();
                componentCopy.gameObject = copy;
                copy.components.Add(componentCopy);
                copies[component] = componentCopy;
            }

            foreach (var child in original.transform.children)
            {
                CopyTree(child.gameObject, copy.transform, copies);
            }

            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
        }

        public Transform transform => (Transform)components[0];

        public bool activeSelf { get; internal set; } = true;

        public void SetActive(bool value)
        {
            // Unlike Unity, switching the object on or off here runs no OnEnable or OnDisable on
            // its components.
            activeSelf = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Itself first, then its children depth first.</summary>
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            if (!activeSelf && !includeInactive)
            {
                return default;
            }

            var found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                found = transform.GetChild(i).gameObject.GetComponentInChildren<T>(includeInactive);
            }

            return found;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            component.Wake();
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>Itself, then up its parents.</summary>
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var found = t.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }

            return default;
        }

        internal void Wake()
        {
            SendMessage("Awake");
            if (this is Behaviour behaviour && behaviour.enabled)
            {
                SendMessage("OnEnable");
            }
        }

        internal void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)?.Invoke(this, null);
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Transform parent { get; private set; }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            // Unlike Unity's SetParent, which keeps the world position by changing localPosition,
            // this keeps localPosition as it was.
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        /// <summary>Switching it on runs the component's OnEnable.</summary>
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                var wasEnabled = isEnabled;
                isEnabled = value;
                // Unlike Unity, switching it off runs no OnDisable here.
                if (value && !wasEnabled)
                {
                    SendMessage("OnEnable");
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine at once up to its first yield; it goes on at the frame's end.</summary>
        public void StartCoroutine(System.Collections.IEnumerator routine)
        {
            // Unlike Unity, where what the routine yields decides when it resumes, every yield
            // here waits for the next Host.EndFrame.
            Host.Step(routine);
        }
    }
}

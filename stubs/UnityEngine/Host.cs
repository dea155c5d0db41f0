// Stand-in for the Unity engine (the host), not the engine itself: what the engine does around
// the scripts, here called by the host's part: the frame's end that resumes coroutines, and the
// Inspector's context menu.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        static List<IEnumerator> waitingForEndOfFrame = new List<IEnumerator>();

        internal static void Step(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                waitingForEndOfFrame.Add(routine);
            }
        }

        /// <summary>
        /// Ends the frame: resumes every routine waiting for it. One that yields again waits for
        /// the next end. Returns how many routines still wait.
        /// </summary>
        public static int EndFrame()
        {
            var resumed = waitingForEndOfFrame;
            waitingForEndOfFrame = new List<IEnumerator>();
            resumed.ForEach(Step);
            return waitingForEndOfFrame.Count;
        }

        /// <summary>Runs the component's [ContextMenu] item named itemName, as the Inspector does.</summary>
        public static void RunContextMenu(Component component, string itemName)
        {
            var method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.GetCustomAttribute<ContextMenuAttribute>()?.menuItem == itemName);

            if (method == null)
            {
                throw new System.ArgumentException(component.GetType().Name + " has no context menu item " + itemName);
            }

            method.Invoke(component, null);
        }
    }
}

// A plain stand-in for Unity's engine: the frame loop that the player calls. Message methods
// (Start, FixedUpdate, Update, OnGUI, OnCollisionEnter, OnDestroy) are found by name, private
// ones too; an exception in one is logged and the frame goes on, as in Unity.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

        // The objects of the scene, in the order they were made.
        public static IReadOnlyList<GameObject> Objects => objects;

        // Takes the object and its children out of the scene, to serve as a prefab.
        public static GameObject Prefab(GameObject root)
        {
            objects.Remove(root);
            foreach (var child in root.transform.children) Prefab(child.gameObject);
            return root;
        }

        // An empty world, as at the program's start.
        public static void Reset()
        {
            objects.Clear();
            doomed.Clear();
            Input.Reset();
            Application.Reset();
            Screen.lockCursor = false;
            Cursor.visible = true;
            GUI.boxes.Clear();
        }

        public static void Frame()
        {
            Time.frameCount++;
            var live = objects.SelectMany(o => o.components).ToList();
            bool Live(Component c) => !c.destroyed && c.gameObject.activeInHierarchy;
            foreach (var c in live.Where(c => !c.started && Live(c)).ToList())
            {
                c.started = true;
                Send(c, "Start");
            }
            foreach (var c in live.Where(Live)) Send(c, "FixedUpdate");
            Physics.Step();
            foreach (var c in live.Where(Live)) Send(c, "Update");
            foreach (var m in live.OfType<MonoBehaviour>().Where(Live))
                for (var i = m.routines.Count - 1; i >= 0; i--)
                {
                    m.routines[i] = (m.routines[i].routine, m.routines[i].wait - Time.deltaTime);
                    if (m.routines[i].wait <= 1e-4f) Resume(m, i);
                }
            GUI.boxes.Clear();
            foreach (var c in live.Where(Live)) Send(c, "OnGUI");
            Input.EndFrame();
            foreach (var o in doomed.ToList()) Remove(o);
            doomed.Clear();
            SceneManager.Apply();
        }

        internal static void Resume(MonoBehaviour m, int i)
        {
            var routine = m.routines[i].routine;
            if (routine.MoveNext()) m.routines[i] = (routine, (routine.Current as WaitForSeconds)?.seconds ?? 0);
            else m.routines.RemoveAt(i);
        }

        // Destroys the object and its children, each component hearing OnDestroy.
        internal static void Remove(GameObject o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            objects.Remove(o);
            foreach (var child in o.transform.children.ToList()) Remove(child.gameObject);
            o.transform.SetParent(null);
            foreach (var c in o.components)
            {
                c.destroyed = true;
                Send(c, "OnDestroy");
            }
        }

        internal static void SendAll(GameObject o, string name, params object[] args)
        {
            foreach (var c in o.components.ToList()) Send(c, name, args);
        }

        internal static void Send(Component c, string name, params object[] args)
        {
            var key = (c.GetType(), name);
            if (!methods.TryGetValue(key, out var m))
                methods[key] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null || m.GetParameters().Length != args.Length) return;
            try { m.Invoke(c, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }
    }
}

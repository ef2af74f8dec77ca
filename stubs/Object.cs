// A plain stand-in for Unity's engine: objects, components, transforms and scripts, only what the
// game's scripts call and what the player needs to run them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed or missing object tests false and equals null.
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public static bool operator ==(Object a, Object b) => (a || b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => base.Equals(o);
        public override int GetHashCode() => base.GetHashCode();

        // Copies the object with its children and components into the scene; references that point
        // inside the copied hierarchy are pointed at the copies.
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var map = new Dictionary<Object, Object>();
            var root = original as GameObject ?? ((Component)(object)original).gameObject;
            var copy = root.Clone(null, map);
            // Only fields that hold an Object directly are re-pointed; Unity also re-points
            // elements of serialized arrays and lists, which here keep pointing at the originals.
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
                            f.SetValue(c, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)map[original];
        }

        // Destroys the object at the end of the frame.
        public static void Destroy(Object obj) => PlayerLoop.doomed.Add((GameObject)obj);

        /// <summary>
        /// Only a GameObject is accepted here, and a component throws InvalidCastException; Unity
        /// also takes a component and keeps its object.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        public static T FindObjectOfType<T>() where T : Object =>
            PlayerLoop.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public bool active { get => activeSelf; set => SetActive(value); }
        /// <summary>
        /// Only the flag changes here; Unity also calls OnEnable or OnDisable on the object's
        /// scripts.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            // The component's name is copied once here; in Unity, a component's name is its
            // object's name, so later renames follow it.
            var c = new T { gameObject = this, name = name };
            components.Add(c);
            return c;
        }

        public bool CompareTag(string tag) => this.tag == tag;

        /// <summary>
        /// Only an exact name matches here; Unity's Find also accepts a path with '/' separators.
        /// </summary>
        public static GameObject Find(string name) =>
            PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        // Calls the named method on every script of the object, as Unity's SendMessage does.
        public void SendMessage(string methodName) => PlayerLoop.SendAll(this, methodName);

        internal GameObject Clone(Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
            map[this] = copy;
            map[transform] = copy.transform;
            copy.transform.SetParent(parent);
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            foreach (var c in components.Where(c => !(c is Transform)))
            {
                var k = c.Copy();
                k.gameObject = copy;
                copy.components.Add(k);
                map[c] = k;
            }
            foreach (var child in transform.children) child.gameObject.Clone(copy.transform, map);
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string tag) => gameObject.CompareTag(tag);

        internal Component Copy()
        {
            // MemberwiseClone shares array and list fields with the original, while Unity's
            // Instantiate gives the copy its own serialized arrays and lists.
            var k = (Component)MemberwiseClone();
            k.started = false;
            if (k is MonoBehaviour m) m.routines = new List<(IEnumerator, float)>();
            return k;
        }
    }

    public class MonoBehaviour : Component
    {
        internal List<(IEnumerator routine, float wait)> routines = new List<(IEnumerator, float)>();

        // Runs the routine up to its first yield now, and on from there in later frames.
        public void StartCoroutine(IEnumerator routine)
        {
            routines.Add((routine, 0));
            PlayerLoop.Resume(this, routines.Count - 1);
        }
    }

    public class MissingReferenceException : Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        // Reading a destroyed object's position throws, as in Unity.
        public Vector3 position
        {
            get => destroyed ? throw new MissingReferenceException("The object of type 'Transform' has been destroyed but you are still trying to access it.")
                : parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;

        // Keeps the world position and rotation, as Unity's SetParent does by default.
        public void SetParent(Transform p)
        {
            var (pos, rot) = (position, rotation);
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
            (position, rotation) = (pos, rot);
        }

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        public void Translate(Vector3 translation) => position += rotation * translation;
    }
}

// Stand-in for the Unity engine: objects, components, transforms and the messages Unity sends them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : false;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Copy(original, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Copy(original, position);
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Copy(original, position);

        /// <summary>The object goes at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj) { if (!ReferenceEquals(obj, null)) Engine.toDestroy.Add(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.keptOnLoad = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        internal bool keptOnLoad;
        bool active = true;
        public Transform transform { get; }
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform { gameObject = this, name = name };
            components.Add(transform);
            if (inScene) Engine.AddToScene(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) { active = value; }
        public GameObject gameObject => this;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        /// <summary>Components of this object and its active children.</summary>
        public T[] GetComponentsInChildren<T>() where T : class
        {
            var found = new List<T>(components.OfType<T>());
            foreach (Transform child in transform.children)
                if (child.gameObject.activeSelf) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }
        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (inScene) Engine.Added(c);
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
        public Component GetComponent(string type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    /// <summary>Position, scale and z rotation; a child's world position follows its parent.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
            set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
        }

        internal Vector3 lossyScale => parentTransform == null ? localScale
            : new Vector3(localScale.x * parentTransform.lossyScale.x, localScale.y * parentTransform.lossyScale.y, localScale.z * parentTransform.lossyScale.z);

        Vector3 TransformPoint(Vector3 p)
        {
            float angle = localEulerAngles.z * Mathf.PI / 180f;
            float sx = p.x * localScale.x, sy = p.y * localScale.y;
            var local = new Vector3(sx * Mathf.Cos(angle) - sy * Mathf.Sin(angle), sx * Mathf.Sin(angle) + sy * Mathf.Cos(angle), p.z * localScale.z);
            return position + local;
        }

        Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 d = p - position;
            float angle = -localEulerAngles.z * Mathf.PI / 180f;
            float rx = d.x * Mathf.Cos(angle) - d.y * Mathf.Sin(angle), ry = d.x * Mathf.Sin(angle) + d.y * Mathf.Cos(angle);
            return new Vector3(localScale.x == 0 ? 0 : rx / localScale.x, localScale.y == 0 ? 0 : ry / localScale.y, localScale.z == 0 ? 0 : d.z / localScale.z);
        }
    }
}

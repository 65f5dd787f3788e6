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
        public override bool Equals(object o) => o is Object other ? this == other : false;
        public override int GetHashCode() => base.GetHashCode();
        /// <summary>
        /// Gives the name alone, whereas Unity appends the object's type in parentheses.
        /// </summary>
        public override string ToString() => name;

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Copy(original, position);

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
        /// <summary>
        /// Equals activeSelf because nothing sets a parent; in Unity an inactive parent also makes
        /// it false.
        /// </summary>
        public bool activeInHierarchy => active;
        /// <summary>
        /// Only the flag changes here; Unity also sends OnEnable or OnDisable to the object's
        /// behaviours.
        /// </summary>
        public void SetActive(bool value) { active = value; }
        public GameObject gameObject => this;

        public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();
        /// <summary>Components of this object: nothing sets a parent, so it has no children.</summary>
        public T[] GetComponentsInChildren<T>() where T : class => components.OfType<T>().ToArray();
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
        /// <summary>
        /// A plain field here, so setting it sends no OnEnable or OnDisable, which Unity sends when
        /// a MonoBehaviour's enabled changes.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    /// <summary>Position, scale and z rotation; nothing sets a parent, so position is localPosition.</summary>
    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 localEulerAngles;
        public Vector3 position { get => localPosition; set => localPosition = value; }
    }
}

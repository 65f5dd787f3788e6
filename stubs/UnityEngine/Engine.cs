// Stand-in for the Unity engine: the scene, its frame loop and the scene's part of each script.
// The host program drives it: it names a builder for each scene index and calls Frame once a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Length given to a script's array of engine objects that the scene left empty.</summary>
        public const int PlaceholderArrayLength = 128;
        /// <summary>Side of a placeholder sprite and of its collider, in world units.</summary>
        public const float PlaceholderSize = 64f;

        static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        static readonly List<Component> pendingAwake = new List<Component>();
        static bool building;
        static int pendingScene = -1;
        internal static AsyncOperation pendingAsync;

        /// <summary>Builds the objects and scripts of a scene index; set by the host.</summary>
        public static Action<int> SceneBuilder;
        public static int SceneIndex { get; private set; } = -1;
        public static bool QuitRequested { get; set; }
        public static IEnumerable<GameObject> Objects => scene.Where(g => !g.destroyed);

        internal static void AddToScene(GameObject go) => scene.Add(go);

        internal static void Added(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            if (building) pendingAwake.Add(mb);
            else Awake(mb);
        }

        internal static void RequestScene(int index) => pendingScene = index;

        /// <summary>Clears the scene (but what DontDestroyOnLoad keeps) and builds the scene of that index.</summary>
        public static void LoadScene(int index)
        {
            foreach (GameObject go in scene.ToList())
                if (go.keptOnLoad == false) MarkDestroyed(go);
            scene.RemoveAll(g => g.destroyed);
            SceneIndex = index;
            building = true;
            try { SceneBuilder?.Invoke(index); }
            finally { building = false; }
            var awake = pendingAwake.ToList();
            pendingAwake.Clear();
            foreach (Component c in awake) Fill(c);
            foreach (Component c in awake) if (c is MonoBehaviour mb) Awake(mb);
        }

        /// <summary>One frame: Start and Update of every active script, then what the frame asked for at its end.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Input.BeginFrame();
            UI.Selectable.Pointer();
            foreach (GameObject go in scene.ToList())
            {
                foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.destroyed || go.destroyed || !mb.enabled || !go.activeInHierarchy) continue;
                    if (!mb.awoken) Awake(mb);
                    if (!mb.started) { mb.started = true; Send(mb, "Start"); }
                    Send(mb, "Update");
                }
            }
            EndOfFrame();
        }

        static void EndOfFrame()
        {
            foreach (Object o in toDestroy.ToList())
            {
                if (o is GameObject go) MarkDestroyed(go);
                else if (o is Component c) { c.destroyed = true; c.gameObject?.components.Remove(c); }
                else o.destroyed = true;
            }
            toDestroy.Clear();
            scene.RemoveAll(g => g.destroyed);
            if (pendingAsync != null && pendingAsync.allowSceneActivation)
            {
                pendingScene = pendingAsync.sceneIndex;
                pendingAsync.progress = 1f;
                pendingAsync = null;
            }
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                LoadScene(index);
            }
        }

        static void MarkDestroyed(GameObject go)
        {
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || !mb.gameObject.activeInHierarchy) return;
            mb.awoken = true;
            Send(mb, "Awake");
        }

        static void Send(MonoBehaviour mb, string message)
        {
            for (Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null) { m.Invoke(mb, null); return; }
            }
        }

        // ---- Instantiate: a copy with its components and their field values ----

        internal static Object Copy(Object original, Vector3? position)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return original;
            var map = new Dictionary<object, object>();
            GameObject copy = CopyObject(source, map);
            foreach (var pair in map.ToList())
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            copy.name = source.name + "(Clone)";
            if (position.HasValue) copy.transform.position = position.Value;
            foreach (MonoBehaviour mb in copy.components.OfType<MonoBehaviour>()) Awake(mb);
            return original is Component oc ? (Object)map[oc] : copy;
        }

        static GameObject CopyObject(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name, true);
            copy.SetActive(source.activeSelf);
            copy.tag = source.tag;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.localEulerAngles = source.transform.localEulerAngles;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                var cc = (Component)Activator.CreateInstance(c.GetType());
                cc.gameObject = copy;
                cc.name = copy.name;
                copy.components.Add(cc);
                map[c] = cc;
            }
            return copy;
        }

        static void CopyFields(Component from, Component to, Dictionary<object, object> map)
        {
            for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.Name == "awoken" || f.Name == "started") continue;
                    object value = f.GetValue(from);
                    if (value != null && map.TryGetValue(value, out object mapped)) value = mapped;
                    else if (value is ICloneable clone && !(value is string) && !(value is Array)) value = clone.Clone();
                    f.SetValue(to, value);
                }
        }

        // ---- the scene's part of a script ----

        /// <summary>
        /// Unity fills a script's public engine-object fields from the scene. Each such field still null
        /// gets a blank placeholder named after it, and each null array of them PlaceholderArrayLength
        /// placeholders. A field of one of the game's script types is looked up in the scene first. A GameObject field
        /// named mustra... ("pattern", the scripts' word for a prefab) holds an asset outside the scene,
        /// which only Instantiate brings in; any other placeholder GameObject is in the scene.
        /// </summary>
        static void Fill(Component c)
        {
            for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if (typeof(Object).IsAssignableFrom(ft))
                    {
                        if ((Object)f.GetValue(c) == null) f.SetValue(c, Placeholder(ft, f.Name));
                    }
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType()))
                    {
                        var array = (Array)f.GetValue(c) ?? Array.CreateInstance(ft.GetElementType(), PlaceholderArrayLength);
                        for (int i = 0; i < array.Length; i++)
                            if ((Object)array.GetValue(i) == null) array.SetValue(Placeholder(ft.GetElementType(), f.Name + i), i);
                        f.SetValue(c, array);
                    }
                }
        }

        static Object Placeholder(Type type, string name)
        {
            if (type == typeof(GameObject)) return PlaceholderObject(name, !name.StartsWith("mustra"));
            if (typeof(Component).IsAssignableFrom(type))
            {
                if (type.Assembly != typeof(Engine).Assembly)
                {
                    Component found = Objects.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
                    if (found != null) return found;
                }
                var go = new GameObject(name, true);
                return go.AddComponent(type);
            }
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }

        /// <summary>A blank GameObject with a sprite and a collider of PlaceholderSize.</summary>
        public static GameObject PlaceholderObject(string name, bool inScene)
        {
            var go = new GameObject(name, inScene);
            go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
            go.AddComponent<BoxCollider2D>();
            return go;
        }
    }
}

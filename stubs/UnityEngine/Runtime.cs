// Stand-in for the Unity engine: input, time, application, scenes, physics queries, audio and log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>Mouse and typed text as the host sets them before each frame.</summary>
    public static class Input
    {
        static bool held, wasHeld;
        static string typed = "", typedThisFrame = "";
        public static Vector3 mousePosition { get; set; }
        /// <summary>Host side: whether the left button is held in the coming frame.</summary>
        public static void SetMouseButton(bool down) => held = down;
        /// <summary>Host side: text typed before the coming frame.</summary>
        public static void Type(string text) => typed += text;
        internal static void BeginFrame()
        {
            down = held && !wasHeld;
            up = !held && wasHeld;
            wasHeld = held;
            typedThisFrame = typed;
            typed = "";
        }
        static bool down, up;
        public static bool GetMouseButton(int button) => button == 0 && wasHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static string inputString => typedThisFrame;
    }

    public static class Application
    {
        /// <summary>A folder on this machine; the host sets it.</summary>
        public static string persistentDataPath { get; set; } = ".";
        public static void Quit() => Engine.QuitRequested = true;
    }

    /// <summary>Named by a script's using alias; nothing of it is called.</summary>
    public static class Debug { }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(Engine.PlaceholderSize, Engine.PlaceholderSize);
        public Vector2 offset;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction: every active 2D box collider, placed by its transform, that holds the point.</summary>
        public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
        {
            var hits = new List<RaycastHit2D>();
            foreach (GameObject go in Engine.Objects.ToList())
            {
                if (!go.activeInHierarchy) continue;
                foreach (BoxCollider2D box in go.components.OfType<BoxCollider2D>())
                {
                    if (!box.enabled) continue;
                    Vector3 scale = go.transform.localScale, center = go.transform.position;
                    float cx = center.x + box.offset.x * scale.x, cy = center.y + box.offset.y * scale.y;
                    float hw = Math.Abs(box.size.x * scale.x) / 2f, hh = Math.Abs(box.size.y * scale.y) / 2f;
                    if (Math.Abs(origin.x - cx) <= hw && Math.Abs(origin.y - cy) <= hh) hits.Add(new RaycastHit2D { collider = box });
                }
            }
            return hits.ToArray();
        }
    }

    public class AudioClip : Object { }

    /// <summary>What is playing is kept as state; no sound is made.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool mute, loop;
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class AsyncOperation
    {
        internal int sceneIndex;
        public float progress { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestScene(sceneBuildIndex);

        /// <summary>Loading ends at once; the scene waits at 0.9 until activation is allowed, as in Unity.</summary>
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            var op = new AsyncOperation { sceneIndex = sceneBuildIndex, progress = 0.9f };
            Engine.pendingAsync = op;
            return op;
        }
    }
}

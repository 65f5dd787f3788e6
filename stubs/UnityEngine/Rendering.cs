// Stand-in for the Unity engine: what the scripts set on screen is kept as state; nothing is drawn.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class Material : Object, ICloneable
    {
        public Color color = Color.white;
        public object Clone() => MemberwiseClone();
    }

    public class Renderer : Component
    {
        public int sortingOrder;
        public string sortingLayerName = "Default";
        Material own;
        /// <summary>Each renderer's own material, as Unity gives on first use.</summary>
        public Material material { get => own ??= new Material { name = name }; set => own = value; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    /// <summary>An orthographic camera; main is the first one tagged MainCamera; screen pixels map onto the world through orthographicSize.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0f, 0f, 1f, 1f);
        public Matrix4x4 projectionMatrix;
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.Objects)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled && go.activeInHierarchy && go.tag == "MainCamera") return c;
                }
                return null;
            }
        }
        float UnitsPerPixel => 2f * orthographicSize / Screen.height;
        public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3(
            transform.position.x + (p.x - Screen.width / 2f) * UnitsPerPixel,
            transform.position.y + (p.y - Screen.height / 2f) * UnitsPerPixel, p.z + transform.position.z);
        public Vector3 WorldToScreenPoint(Vector3 p) => new Vector3(
            Screen.width / 2f + (p.x - transform.position.x) / UnitsPerPixel,
            Screen.height / 2f + (p.y - transform.position.y) / UnitsPerPixel, p.z - transform.position.z);
    }

    /// <summary>The window: its size and fullscreen flag, set by the host.</summary>
    public static class Screen
    {
        public static int width = 1920;
        public static int height = 1152;
        public static bool fullScreen { get; set; }
    }
}

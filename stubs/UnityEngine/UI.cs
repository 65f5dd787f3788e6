// Stand-in for the Unity engine's UI: texts, images, toggles, buttons and sliders kept as state.
using System;
using System.Linq;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public Transform rectTransform => transform;
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : Graphic
    {
        public float fillAmount = 1f;
    }

    public struct ColorBlock { }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        static Selectable pressed;

        /// <summary>
        /// Unity's event system for the pointer, before the scripts' Update: a click (press and release
        /// on it) flips a Toggle; pressing or dragging on a Slider sets its value by the pointer's x
        /// across it. An element spans Engine.PlaceholderSize around its position.
        /// </summary>
        internal static void Pointer()
        {
            Camera camera = Camera.main;
            if (camera == null) return;
            Vector3 p = camera.ScreenToWorldPoint(Input.mousePosition);
            float half = Engine.PlaceholderSize / 2f;
            Selectable over = Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Selectable>())
                .FirstOrDefault(s => s.enabled && s.interactable && Math.Abs(p.x - s.transform.position.x) <= half && Math.Abs(p.y - s.transform.position.y) <= half);
            if (Input.GetMouseButtonDown(0)) pressed = over;
            if (pressed is Slider slider && Input.GetMouseButton(0))
                slider.value = slider.minValue + (slider.maxValue - slider.minValue) * Math.Clamp((p.x - slider.transform.position.x + half) / Engine.PlaceholderSize, 0f, 1f);
            if (Input.GetMouseButtonUp(0))
            {
                if (pressed is Toggle toggle && over == toggle) toggle.isOn = !toggle.isOn;
                pressed = null;
            }
        }
    }

    public class Button : Selectable
    {
        public Image image => GetComponent<Image>() ?? gameObject.AddComponent<Image>();
    }

    public class Toggle : Selectable
    {
        public bool isOn;
    }

    public class Slider : Selectable
    {
        public float minValue = 0f, maxValue = 1f;
        float current;
        public float value { get => current; set => current = Math.Clamp(value, minValue, maxValue); }
    }

}

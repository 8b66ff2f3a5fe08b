// Stands in for the Unity engine's UI components (UnityEngine.UI), with the members the scripts
// call. Not the engine itself.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Button : Component
    {
        public bool interactable { get; set; } = true;
    }

    public class InputField : Component
    {
        public string text { get; set; } = "";
    }

    public class Image : Component
    {
        public Sprite sprite { get; set; }
    }

    /// <summary>
    /// Holds its value inside minValue..maxValue (0..1 until set), clamping whenever any of the
    /// three is set.
    /// </summary>
    public class Slider : Component
    {
        float min;
        float max = 1;
        float current;

        public float minValue
        {
            get { return min; }
            set { min = value; Clamp(); }
        }

        public float maxValue
        {
            get { return max; }
            set { max = value; Clamp(); }
        }

        public float value
        {
            get { return current; }
            set { current = value; Clamp(); }
        }

        void Clamp()
        {
            current = Math.Max(min, Math.Min(max, current));
        }
    }
}

// Part of the plain stand-in for the Unity engine (see UnityEngine.cs): the UI components that the
// scripts use, holding their state and drawing nothing.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }

        public Color color { get; set; } = new Color { a = 1f };

        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }

    public struct SpriteState
    {
        public Sprite disabledSprite { get; set; }

        public Sprite pressedSprite { get; set; }

        public Sprite highlightedSprite { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;

        public SpriteState spriteState { get; set; }
    }

    public class Scrollbar : Behaviour
    {
        float current;

        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0f, 1f);
        }

        public bool interactable { get; set; } = true;
    }

    public class InputField : Behaviour
    {
        string current = "";

        // Set to null, the field reads back "", as Unity's does.
        public string text
        {
            get => current;
            set => current = value ?? "";
        }
    }
}

// Stand-in for Unity's UI widgets (UnityEngine.UI): Text, Image, Button and Slider keep the state
// that the screen shows.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float minValue = 0, maxValue = 1;
        float _value;
        public float value { get => _value; set => _value = System.Math.Clamp(value, minValue, System.Math.Max(minValue, maxValue)); }
    }
}

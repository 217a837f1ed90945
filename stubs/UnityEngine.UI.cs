// Stand-in for Unity's UI package (UnityEngine.UI): the UI components that the game's scripts use.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = new Color(1, 1, 1, 1);
        public void SetNativeSize() { }
    }

    public class Text : Component
    {
        public string text { get; set; } = "";
    }

    public class Slider : Component
    {
        public float value { get; set; }
    }
}

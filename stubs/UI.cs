// Stand-in for the Unity engine: its UI components (UnityEngine.UI) draw nothing and keep what the scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class RawImage : Behaviour { }
}

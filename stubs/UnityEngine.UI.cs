// Stand-in for Unity's UI package (UnityEngine.UI): a Text holds its string, an Image its sprite, and a
// Button hands on the Image of its own object. Nothing is drawn: the example host prints them.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Transform rectTransform => transform;
    }

    public class Button : Behaviour
    {
        public Image image => GetComponent<Image>();
    }
}

// Stand-in for Unity's UI (UnityEngine.UI), which cannot be had here: what the scripts set, kept for
// the host to show.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public float fillAmount;
        public Material material;
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
    }

    public class Button : Behaviour { }
}

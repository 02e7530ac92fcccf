// A stand-in for the Unity engine, not Unity itself: the UI parts that the game's scripts set.
// Nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Component
    {
        public float fillAmount = 1;
    }

    public class Text : Component
    {
        public string text = "";
    }
}

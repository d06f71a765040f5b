// Stand-in for Unity's UI components (UnityEngine.UI): they hold what they would show, as there is
// no renderer here.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Slider : Component
    {
        public float value;
    }

    public class Image : Component
    {
        public float fillAmount = 1;
    }
}

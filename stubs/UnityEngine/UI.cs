// Stand-in for Unity's UI package, not Unity's code: only the members the game's scripts call.
namespace UnityEngine.UI {
    public class Image : MonoBehaviour {
        public float fillAmount;
    }

    public class Text : MonoBehaviour {
        public string text;
    }

    public class Scrollbar : MonoBehaviour {
        public float size;
    }
}

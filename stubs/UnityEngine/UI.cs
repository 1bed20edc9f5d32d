// Stand-in for the Unity engine, which is not rebuilt here: the UI parts the scripts touch, and the
// namespaces their using lines name.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { }

    public class Scrollbar : MonoBehaviour
    {
        public float size { get; set; } = 1f;
    }

    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }
}

// Empty in the stand-in: a namespace exists only through a type of its own.
namespace UnityEngine.SceneManagement { static class Namespace { } }

namespace UnityEngine.SocialPlatforms { static class Namespace { } }

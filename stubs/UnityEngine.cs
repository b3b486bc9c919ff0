// Stand-in for the Unity engine, the host of src/: only the members that src/ and the example use.
namespace UnityEngine
{
    /// <summary>
    /// Empty, so nothing sends Awake, Start or Update as Unity does; Example sends them itself.
    /// </summary>
    public class MonoBehaviour
    {
    }

    public class TextAsset
    {
        public string text;
        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class RectTransform
    {
        public Vector2 sizeDelta;
        public Vector3 position;
    }

    public class TextEditor
    {
        // The clipboard, one string for the whole program.
        public static string clipboard = "";
        public string text = "";
        string selection = "";
        public void SelectAll()
        {
            selection = text;
        }
        /// <summary>
        /// Copies the selection only to this static string, where Unity writes the system
        /// clipboard.
        /// </summary>
        public void Copy()
        {
            clipboard = selection;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
    }
}

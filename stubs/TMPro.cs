// Stand-in for TextMesh Pro, part of the Unity host of src/: only the members that src/ and the example use.
using UnityEngine;

namespace TMPro
{
    /// <summary>
    /// Plain fields, unlike TextMesh Pro's properties, so setting text redraws nothing.
    /// </summary>
    public class TextMeshProUGUI
    {
        public string text = "";
        public float fontSize;
        public bool enabled = true;
        public RectTransform rectTransform = new RectTransform();
    }

    public class TMP_InputField
    {
        public string text = "";
    }
}

// Stands in for TMPro.TMP_Text and TextMeshProUGUI: UI text holding its string; no layout.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>
    /// Rich text. Its preferred size is estimated from the line count, the longest line and the font size (no layout).
    /// </summary>
    public abstract class TMP_Text : MaskableGraphic
    {
        private string m_text = "";

        public string text
        {
            get { return m_text; }
            set { m_text = value ?? ""; }
        }

        public float fontSize { get; set; } = 36f;

        /// <summary>
        /// Text information; no link is laid out here.
        /// </summary>
        public TMP_TextInfo textInfo { get; } = new TMP_TextInfo();

        public float preferredHeight => GetPreferredValues().y;

        public Vector2 GetPreferredValues()
        {
            string[] lines = m_text.Split('\n');
            int longest = 0;
            foreach (string line in lines)
            {
                longest = System.Math.Max(longest, line.Length);
            }
            return new Vector2(longest * fontSize * 0.5f, lines.Length * fontSize);
        }
    }

    /// <summary>
    /// Rich text on a UI canvas.
    /// </summary>
    public class TextMeshProUGUI : TMP_Text
    {
    }
}

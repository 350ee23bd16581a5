// Stands in for UnityEngine.UI.Text: a UI label holding its text.
namespace UnityEngine.UI
{
    /// <summary>
    /// A text label. Its preferred size is estimated from the line count and font size (no layout here).
    /// </summary>
    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; } = 14;

        public float preferredHeight => (text ?? "").Split('\n').Length * fontSize;
    }
}

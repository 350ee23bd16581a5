namespace Branelor.UI
{
    /// <summary>
    /// Label backed by a uGUI Text.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class LabelUGUI : Label
    {
        public UnityEngine.UI.Text m_text;

        public override string text
        {
            get { return m_text.text; }
            set { m_text.text = value; }
        }

        /// <summary>
        /// Applies the text's preferred height to the LayoutElement on this object, if it has one.
        /// </summary>
        public override float RecalculateHeight()
        {
            float preferredHeight = m_text.preferredHeight;
            UnityEngine.UI.LayoutElement layoutElement = GetComponent<UnityEngine.UI.LayoutElement>();
            if (layoutElement != null)
            {
                layoutElement.preferredHeight = preferredHeight;
            }
            return preferredHeight;
        }
    }
}

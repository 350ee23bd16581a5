/*
 * Backs the Label base with a TextMeshPro text and can resize its own layout entry to fit that
 * text.
 */
using TMPro;
using UnityEngine;

namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Label (TMP)")]
    public class LabelTMPro : Label {
        public TMP_Text m_text;

        public override string text {
            get { return m_text.text; }
            set { m_text.text = value; }
        }

        public override float RecalculateHeight() {
            // Measures the TextMeshProUGUI on this GameObject rather than m_text, so this label
            // needs one here; the y value is the height the current text asks for.
            float preferredHeight = GetComponent<TextMeshProUGUI>().GetPreferredValues().y;
            UnityEngine.UI.LayoutElement layoutElement = GetComponent<UnityEngine.UI.LayoutElement>();
            // The LayoutElement is optional; when one is present its preferred height is updated,
            // and the measured height is returned either way.
            if (layoutElement != null) {
                layoutElement.preferredHeight = preferredHeight;
            }
            return preferredHeight;
        }
    }
}

/*
 * Adapts the InputField base to a TextMeshPro input field by forwarding text, interactability,
 * selection and silent text updates to m_inputField.
 */
using TMPro;
using UnityEngine.UI;

namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/InputField (TMP)")]
    public class InputFieldTMPro : InputField {
        /// <summary>
        /// Must be assigned, because every member dereferences it.
        /// </summary>
        public TMP_InputField m_inputField;

        public override string text {
            get { return m_inputField.text; }
            set { m_inputField.text = value; }
        }

        public override bool isInteractable {
            get { return m_inputField.interactable; }
            set { m_inputField.interactable = value; }
        }

        public override void Select() {
            m_inputField.Select();
        }

        /// <summary>
        /// Sets the text without raising the field's value-changed callback.
        /// </summary>
        public override void SetTextWithoutNotify(string text) {
            m_inputField.SetTextWithoutNotify(text);
        }
    }
}

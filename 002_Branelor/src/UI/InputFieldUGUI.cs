/*
 * Forwards each abstract InputField member straight to the uGUI InputField in m_inputField, which
 * must be assigned before any member is used.
 */
namespace Branelor.UI
{
    /// <summary>
    /// Input field backed by a uGUI InputField.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class InputFieldUGUI : InputField
    {
        public UnityEngine.UI.InputField m_inputField;

        public override string text
        {
            get { return m_inputField.text; }
            set { m_inputField.text = value; }
        }

        public override bool isInteractable
        {
            get { return m_inputField.interactable; }
            set { m_inputField.interactable = value; }
        }

        public override void Select()
        {
            // Select gives the field focus through the uGUI event system.
            m_inputField.Select();
        }

        public override void SetTextWithoutNotify(string text)
        {
            // Unlike the text setter, this does not fire onValueChanged.
            m_inputField.SetTextWithoutNotify(text);
        }
    }
}

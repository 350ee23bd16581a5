using System;

namespace Branelor.UI
{
    /// <summary>
    /// Button backed by a uGUI Button and the Text of its label.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class ButtonUGUI : UIElement, IButton
    {
        public UnityEngine.UI.Button m_button;
        public UnityEngine.UI.Text m_label;

        public string text
        {
            get { return m_label.text; }
            set { m_label.text = value; }
        }

        public bool isInteractable
        {
            get { return m_button.interactable; }
            set { m_button.interactable = value; }
        }

        /// <summary>
        /// Adds a handler called each time the button is clicked.
        /// </summary>
        public void OnClick(Action action)
        {
            m_button.onClick.AddListener(action.Invoke);
        }
    }
}

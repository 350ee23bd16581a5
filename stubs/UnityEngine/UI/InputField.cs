// Stands in for UnityEngine.UI.InputField: editable text that fires onValueChanged, and onEndEdit when editing ends.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A text entry field; setting text fires onValueChanged. The host ends an edit by invoking onEndEdit.
    /// </summary>
    public class InputField : Selectable
    {
        private string m_text = "";

        public UnityEvent<string> onValueChanged { get; set; } = new UnityEvent<string>();
        public UnityEvent<string> onEndEdit { get; set; } = new UnityEvent<string>();

        public string text
        {
            get { return m_text; }
            set
            {
                string v = value ?? "";
                if (v != m_text)
                {
                    m_text = v;
                    onValueChanged.Invoke(v);
                }
            }
        }

        public void SetTextWithoutNotify(string input)
        {
            m_text = input ?? "";
        }
    }
}

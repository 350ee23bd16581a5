// Stands in for UnityEngine.UI.Toggle: an on/off control that fires onValueChanged when isOn changes.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>
    /// A check box.
    /// </summary>
    public class Toggle : Selectable
    {
        private bool m_isOn = true;

        public UnityEvent<bool> onValueChanged { get; set; } = new UnityEvent<bool>();

        public bool isOn
        {
            get { return m_isOn; }
            set
            {
                if (m_isOn != value)
                {
                    m_isOn = value;
                    onValueChanged.Invoke(value);
                }
            }
        }

        public void SetIsOnWithoutNotify(bool value)
        {
            m_isOn = value;
        }
    }
}

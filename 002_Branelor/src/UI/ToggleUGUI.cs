/*
 * Maps the engine-neutral toggle members straight onto the two uGUI references: state and
 * interactability go to m_toggle and text goes to m_label. Both fields must be assigned before any
 * member is used.
 */
using System;

namespace Branelor.UI
{
    /// <summary>
    /// Toggle backed by a uGUI Toggle and the Text of its label.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public class ToggleUGUI : Toggle
    {
        public UnityEngine.UI.Toggle m_toggle;
        public UnityEngine.UI.Text m_label;

        public override bool isOn
        {
            get { return m_toggle.isOn; }
            set { m_toggle.isOn = value; }
        }

        public override string text
        {
            get { return m_label.text; }
            set { m_label.text = value; }
        }

        public override bool isInteractable
        {
            get { return m_toggle.interactable; }
            set { m_toggle.interactable = value; }
        }

        public override void AddOnToggled(Action<bool> onToggled)
        {
            // A null handler throws here, because Invoke is read from it.
            m_toggle.onValueChanged.AddListener(onToggled.Invoke);
        }
    }
}

using System;

namespace Branelor.UI
{
    /// <summary>
    /// Engine-neutral on/off control with a text; subclasses wrap a particular toggle control.
    /// </summary>
    [UnityEngine.AddComponentMenu("")]
    public abstract class Toggle : UIElement, IToggle
    {
        public abstract bool isOn { get; set; }
        public abstract string text { get; set; }
        public abstract bool isInteractable { get; set; }

        /// <summary>
        /// Adds a handler called with the new state each time the toggle changes.
        /// </summary>
        public abstract void AddOnToggled(Action<bool> onToggled);
    }
}

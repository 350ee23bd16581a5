/*
 * Labelled, interactable on/off toggle whose listeners receive the new state.
 */
using System;

namespace Branelor.UI
{
    public interface IToggle : ILabel, IUIElement, IInteractable
    {
        bool isOn { get; set; }
        void AddOnToggled(Action<bool> onToggled);
    }
}

/*
 * Labelled, interactable button that runs a registered action when clicked.
 */
using System;

namespace Branelor.UI
{
    public interface IButton : IUIElement, ILabel, IInteractable
    {
        void OnClick(Action action);
    }
}

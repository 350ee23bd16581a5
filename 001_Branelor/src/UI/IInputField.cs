/*
 * Labelled, interactable text field whose text can be set without a change notification.
 */
namespace Branelor.UI
{
    public interface IInputField : IUIElement, ILabel, IInteractable
    {
        void SetTextWithoutNotify(string text);
    }
}

/*
 * Two-button modal dialog shown with a title and message, a confirm callback and an optional deny
 * callback.
 */
namespace Branelor.UI
{
    public interface IModalDialogDoubleButton : IModalDialog, IMenu, IUIElement
    {
        void Show(string title, string message, OnButtonPressed onConfirm);
        void Show(string title, string message, OnButtonPressed onConfirm, OnButtonPressed onDeny);
    }
}

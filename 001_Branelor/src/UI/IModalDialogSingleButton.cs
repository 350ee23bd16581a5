/*
 * Single-button modal dialog shown with a title, a message and an optional finish callback.
 */
namespace Branelor.UI
{
    public interface IModalDialogSingleButton : IModalDialog, IMenu, IUIElement
    {
        void Show(string title, string message);
        void Show(string title, string message, OnButtonPressed onFinished);
    }
}

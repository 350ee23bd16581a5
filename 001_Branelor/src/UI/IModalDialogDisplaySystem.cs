/*
 * Opens modal dialogs with one or two buttons. Callbacks are optional, except the confirm callback
 * of the two-button form, and the deny callback has its own overload.
 */
namespace Branelor.UI
{
    public interface IModalDialogDisplaySystem : IBaseSystem
    {
        void ShowSingleButtonDialog(string title, string message);
        void ShowSingleButtonDialog(string title, string message, OnButtonPressed onFinished);
        void ShowDoubleButtonDialog(string title, string message, OnButtonPressed onConfirm);
        void ShowDoubleButtonDialog(string title, string message, OnButtonPressed onConfirm, OnButtonPressed onDeny);
    }
}

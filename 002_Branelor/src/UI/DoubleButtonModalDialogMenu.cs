/*
 * A modal dialog with a second, deny button. Each Show overload sets the title and message,
 * attaches the given callbacks, then opens the dialog through the inherited Show(true).
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class DoubleButtonModalDialogMenu
        : ModalDialogMenu, IModalDialogDoubleButton
    {
		public ButtonUGUI m_denyButton;

        public void Show(string title, string message, OnButtonPressed onConfirm)
        {
            SetText(title, message);
            m_onConfirm += onConfirm;
            Show(true);
        }

        public void Show(string title, string message, OnButtonPressed onConfirm, OnButtonPressed onDeny)
        {
            SetText(title, message);
            m_onConfirm += onConfirm;
            // The deny callback replaces any earlier one, while the confirm callback at the += is
            // added to the handlers already attached.
            m_OnDeny = onDeny;
            Show(true);
        }
    }
}

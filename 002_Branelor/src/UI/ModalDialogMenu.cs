using UnityEngine;

namespace Branelor.UI {
	/// <summary>
	/// Request the user to confirm a decision, or have the option to cancel an operation.
	/// </summary>
	public class ModalDialogMenu : UnityMenu {

		public Label m_titleLabel;
		public Label m_messageLabel;
		public ButtonUGUI m_confirmButton;
		protected OnButtonPressed m_onConfirm;
		protected OnButtonPressed m_OnDeny;

		protected void SetText(string title, string message)
		{
			m_titleLabel.text = title;
			m_messageLabel.text = message;
		}

		public void OnConfirm()
		{
			// Hidden before the callback so the callback can show this dialog again. Both
			// callbacks are cleared before it runs so they never fire twice.
			Show(false);
			OnButtonPressed onConfirm = m_onConfirm;
			m_onConfirm = null;
			m_OnDeny = null;
			onConfirm?.Invoke();
		}

		public void OnDeny()
		{
			Show(false);
			OnButtonPressed onDeny = m_OnDeny;
			m_onConfirm = null;
			m_OnDeny = null;
			onDeny?.Invoke();
		}
	}


} // Branelor.UI

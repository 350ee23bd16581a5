using UnityEngine;

using Branelor.Events;

namespace Branelor.UI {
	/// <summary>
	/// Modal dialog with a single confirm button.
	/// </summary>
	[AddComponentMenu("")]
	public class SingleButtonModalDialogMenu : ModalDialogMenu, IModalDialogSingleButton {

		public void Show(string title, string message) {
			SetText(title, message);
			Show(true);
		}

		public void Show(string title, string message, OnButtonPressed onConfirm) {
			Show(title, message);
			// Callbacks are added with +=. They are cleared only when the dialog is confirmed or
			// denied.
			m_onConfirm += onConfirm;
		}
	}
} // Branelor.UI

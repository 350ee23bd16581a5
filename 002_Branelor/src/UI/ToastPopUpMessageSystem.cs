/*
 * Shows a text toast for a set time. Init spawns the ToastPopUpMenu resource and hides the
 * ToastMenu. Show sets the label and starts a countdown that Update lowers by dt, hiding the menu
 * at zero.
 */
using UnityEngine;
using Branelor.Events;

namespace Branelor.UI {
	public class ToastPopUpMessageSystem
		: UnityBaseSystem
		, IPopUpMessageSystem {

		private float elapsed = 0;
		private ToastMenu m_toastMenu;

		public override void Init() {
			base.Init();
			//spawn and hide the popup message
			Entity popupMessageEntity = api.entitySystem.CreateFromResource("ToastPopUpMenu");
			api.entitySystem.SetName(popupMessageEntity, "ToastPopUpMenu");

			m_toastMenu = api.uiSystem.GetMenu<ToastMenu>();
			m_toastMenu.Show(false);
		}
		
		public void Show(string text, float duration) {
			elapsed = duration;
			m_toastMenu.uiText.text = text;
			m_toastMenu.Show(true);
		}

		public override void Update(float dt) {
			base.Update(dt);
			elapsed -= dt;
			// Calling Show again restarts the countdown; for example, a duration of 2 with dt 0.5
			// hides the menu on the fourth update.
			if(elapsed <= 0) {
				m_toastMenu.Show(false);
			}
		}

	}

}

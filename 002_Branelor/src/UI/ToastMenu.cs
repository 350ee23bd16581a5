// note: ui menu that appears at the top of the screen with some text that fades out over some amount of time

using UnityEngine;
using UnityEngine.SceneManagement;

namespace Branelor.UI {
	public class ToastMenu : UnityMenu {

		[SerializeField]
		public Label uiText;
	}

}

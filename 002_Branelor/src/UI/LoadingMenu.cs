/*
 * Menu that shows loading status text; SetText writes the given string straight into its label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class LoadingMenu : UnityMenu, ILoadingMenu {

		public Label m_loadingText;

		public void SetProgress(int step, int numSteps)
		{
		}

		public void SetText(string text)
		{
			m_loadingText.text = text;
		}

	}
} // Branelor.UI

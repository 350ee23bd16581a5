/*
 * Menu holding a single label, m_label, and otherwise inheriting UnityMenu.
 */
using UnityEngine;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class TextMenu : UnityMenu {

		public Label m_label;

	}


} // Branelor.UI

/*
 * Menu type with no members beyond those inherited from UnityMenu.
 */
using UnityEngine;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class SoftwareVersionMenu : UnityMenu {

	}

}

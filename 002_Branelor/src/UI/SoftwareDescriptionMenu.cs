/*
 * Menu type that adds no members of its own to UnityMenu.
 */
using UnityEngine;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class SoftwareDescriptionMenu : UnityMenu {

	}


}

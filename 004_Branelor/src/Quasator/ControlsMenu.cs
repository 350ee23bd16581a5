/*
 * Declares a menu type that derives from UnityMenu and adds nothing, so all its behavior is
 * inherited.
 */
using Branelor;
using Branelor.Events;
using Branelor.Input;
using Branelor.UI;
using UnityEngine;

namespace Quasator
{
	public class ControlsMenu : UnityMenu
	{

	}
}

/*
 * Entry point that only runs the base API setup.
 */
using Branelor.Events;
using Branelor.UI;
using UnityEngine;

namespace Branelor.Examples
{
	public class ExamplePauseMenu : UnityApplicationEntryPoint
	{
		public override void InitApi()
		{
			base.InitApi();
		}
	}
}

/*
 * Entry point with public callbacks that log a button press and an input field's edited text.
 */
using Branelor.UI;

namespace Branelor.Examples
{
	public class ExampleUI : UnityApplicationEntryPoint
	{
		public override void InitApi()
		{
			base.InitApi();
		}

		public void OnButtonPressed()
		{
			Logger.Log("OnButtonPressed");
		}

		public void OnInputFieldModified(string text)
		{
			Logger.Log($"OnInputFieldModified: {text}");
		}
	}
}

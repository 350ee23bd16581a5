using UnityEngine;
using Branelor.Events;

namespace Branelor.UI {
	/// <summary>
	/// Lets the user resume, return to the main menu or quit.
	/// </summary>
	public class PauseMenu : UnityMenu, IPauseMenu {
		/// <summary>
		/// Scene loaded by LoadMainMenu. It can be changed per instance.
		/// </summary>
		public string mainMenuSceneName { get; set; } = "SceneSelect";

		public void Return() {
			// Resuming is a request with pause = false. The menu does not hide itself here.
			api.eventSystem.DispatchEvent<PauseSimulationRequest>(SimulationEventTypes.PauseSimulationRequest, new PauseSimulationRequest() { pause = false });
		}

		public void LoadMainMenu() {
			api.eventSystem.DispatchEvent<LoadSceneEvent>(SimulationEventTypes.LoadScene, new LoadSceneEvent() { sceneName = mainMenuSceneName });
		}

		public void QuitApplication() {
			api.applicationSystem.Quit();
		}
	}


} // Branelor.UI

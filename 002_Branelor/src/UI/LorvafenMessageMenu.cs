/*
 * Menu whose buttons ask the simulation to begin, end, pause or resume. Every method dispatches a
 * SetSimulationControlEvent under the same SetSimulationControlState type, and they differ only in
 * the state value. The menu changes no state itself and relies on whatever listener handles that
 * event.
 */
using UnityEngine;
using Branelor.Events;

namespace Branelor.UI
{
	/// <summary>
	/// Requests changes to the simulation control state.
	/// </summary>
	[AddComponentMenu("")]
	public class LorvafenMessageMenu : UnityMenu
	{
		public void BeginSimulation()
		{
			eventSystem.DispatchEvent<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState,
				new SetSimulationControlEvent() { state = SimulationControlType.Begin });
		}

		public void EndSimulation()
		{
			eventSystem.DispatchEvent<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState,
				new SetSimulationControlEvent() { state = SimulationControlType.End });
		}

		public void PauseSimulation()
		{
			eventSystem.DispatchEvent<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState,
				new SetSimulationControlEvent() { state = SimulationControlType.Pause });
		}

		public void ResumeSimulation()
		{
			eventSystem.DispatchEvent<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState,
				new SetSimulationControlEvent() { state = SimulationControlType.Resume });
		}
	}


} // Branelor.UI

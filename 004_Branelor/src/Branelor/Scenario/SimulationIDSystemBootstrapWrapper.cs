using UnityEngine;
namespace Branelor.Scenario
{
	/// <summary>
	/// Bootstrap Wrapper for the Scenario.SimulationIDSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Scenario/Simulation ID System")]
	public class SimulationIDSystemBootstrapWrapper : SimulationIDSystemBootstrap
	{
	}
}

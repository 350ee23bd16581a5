using UnityEngine;
namespace Branelor.Scenario
{
	/// <summary>
	/// Bootstrap Wrapper for the Scenario.SimulationIDBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Scenario/Simulation ID")]
	public class SimulationIDBootstrapWrapper : SimulationIDBootstrap
	{
	}
}

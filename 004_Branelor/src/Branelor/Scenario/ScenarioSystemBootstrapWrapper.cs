using UnityEngine;
namespace Branelor.Scenario
{
	/// <summary>
	/// Bootstrap Wrapper for the Scenario.ScenarioSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Scenario/Scenario System")]
	public class ScenarioSystemBootstrapWrapper : ScenarioSystemBootstrap
	{
	}
}

using UnityEngine;
namespace Branelor.Scenario
{
	/// <summary>
	/// Bootstrap Wrapper for the Scenario.ScenarioEntityBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Scenario/Scenario Entity")]
	public class ScenarioEntityBootstrapWrapper : ScenarioEntityBootstrap
	{
	}
}

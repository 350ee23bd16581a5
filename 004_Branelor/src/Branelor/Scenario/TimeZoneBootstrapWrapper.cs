using UnityEngine;
namespace Branelor.Scenario
{
	/// <summary>
	/// Bootstrap Wrapper for the Scenario.TimeZoneBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Scenario/Time Zone")]
	public class TimeZoneBootstrapWrapper : TimeZoneBootstrap
	{
	}
}

/*
 * Hides the DigitalTwinData bootstrap from the Add Component menu and lists an empty subclass
 * under Quasator instead.
 */
using Branelor;
using UnityEngine;

namespace Quasator
{
	[AddComponentMenu("")]
	public class DigitalTwinDataBootstrap : EntityDataBootstrap<DigitalTwinData>
	{
	}

	[AddComponentMenu("Quasator/Digital Twin Data")]
	public class DigitalTwinDataBootstrapWrapper : DigitalTwinDataBootstrap
	{
	}
}

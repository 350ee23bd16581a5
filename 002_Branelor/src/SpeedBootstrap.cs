/*
 * Unity component, hidden from the Add Component menu, that adds nothing to EntityDataBootstrap
 * for Speed data.
 */
using UnityEngine;

namespace Branelor
{
	[AddComponentMenu( "" )]
	public class SpeedBootstrap : EntityDataBootstrap<Speed>
	{
	}
}

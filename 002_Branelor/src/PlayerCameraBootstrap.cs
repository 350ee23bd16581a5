/*
 * Unity component, hidden from the Add Component menu, that adds nothing to EntityDataBootstrap
 * for PlayerCamera data.
 */
using UnityEngine;

namespace Branelor
{
	[AddComponentMenu( "" )]
	public class PlayerCameraBootstrap : EntityDataBootstrap<PlayerCamera>
	{
	}
}

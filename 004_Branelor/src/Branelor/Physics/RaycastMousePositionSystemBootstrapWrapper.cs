using UnityEngine;
namespace Branelor.Physics
{
	/// <summary>
	/// Bootstrap Wrapper for the Physics.RaycastMousePositionSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Physics/Raycast Mouse Position System")]
	public class RaycastMousePositionSystemBootstrapWrapper : RaycastMousePositionSystemBootstrap
	{
	}
}

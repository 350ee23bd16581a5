using UnityEngine;
namespace Branelor.Physics
{
	/// <summary>
	/// Bootstrap Wrapper for the Physics.RaycastScreenCenterSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Physics/Raycast Screen Center System")]
	public class RaycastScreenCenterSystemBootstrapWrapper : RaycastScreenCenterSystemBootstrap
	{
	}
}

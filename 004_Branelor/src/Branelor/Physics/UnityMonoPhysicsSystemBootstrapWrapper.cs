using UnityEngine;
namespace Branelor.Physics
{
	/// <summary>
	/// Bootstrap Wrapper for the Physics.UnityMonoPhysicsSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Physics/Unity Mono Physics System")]
	public class UnityMonoPhysicsSystemBootstrapWrapper : UnityMonoPhysicsSystemBootstrap
	{
	}
}

using UnityEngine;
namespace Branelor.Physics
{
	/// <summary>
	/// Bootstrap Wrapper for the Physics.RigidbodyBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Physics/Rigidbody")]
	public class RigidbodyBootstrapWrapper : RigidbodyBootstrap
	{
	}
}

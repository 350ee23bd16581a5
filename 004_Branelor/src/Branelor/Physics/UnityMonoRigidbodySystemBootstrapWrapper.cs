using UnityEngine;
namespace Branelor.Physics
{
	/// <summary>
	/// Bootstrap Wrapper for the Physics.UnityMonoRigidbodySystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Physics/Unity Mono Rigidbody System")]
	public class UnityMonoRigidbodySystemBootstrapWrapper : UnityMonoRigidbodySystemBootstrap
	{
	}
}

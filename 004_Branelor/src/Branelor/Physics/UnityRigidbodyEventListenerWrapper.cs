using UnityEngine;
namespace Branelor.Physics
{
	/// <summary>
	/// Bootstrap Wrapper for the Physics.UnityRigidbodyEventListener class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Physics/UnityRigidbodyEventListener")]
	public class UnityRigidbodyEventListenerWrapper : UnityRigidbodyEventListener
	{
	}
}

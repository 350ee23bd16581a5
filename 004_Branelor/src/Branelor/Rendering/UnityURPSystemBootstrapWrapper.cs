using UnityEngine;
namespace Branelor.Rendering
{
	/// <summary>
	/// Bootstrap Wrapper for the Rendering.UnityURPSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Rendering/Unity URP System")]
	public class UnityURPSystemBootstrapWrapper : UnityURPSystemBootstrap
	{
	}
}

using UnityEngine;
namespace Branelor.Rendering
{
	/// <summary>
	/// Bootstrap Wrapper for the Rendering.UnityMonoMaterialSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Rendering/Unity Mono Material System")]
	public class UnityMonoMaterialSystemBootstrapWrapper : UnityMonoMaterialSystemBootstrap
	{
	}
}

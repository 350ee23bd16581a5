using UnityEngine;
namespace Branelor.Rendering
{
	/// <summary>
	/// Bootstrap Wrapper for the Rendering.UnityMonoParticleEffectSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Rendering/Unity Mono Particle Effect System")]
	public class UnityMonoParticleEffectSystemBootstrapWrapper : UnityMonoParticleEffectSystemBootstrap
	{
	}
}

using UnityEngine;
namespace Branelor.XR
{
	/// <summary>
	/// Bootstrap Wrapper for the XR.UnityXRSettingsSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/XR/Unity XR Settings System")]
	public class UnityXRSettingsSystemBootstrapWrapper : UnityXRSettingsSystemBootstrap
	{
	}
}

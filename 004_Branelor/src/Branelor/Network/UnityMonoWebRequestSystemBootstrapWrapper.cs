using UnityEngine;

using Branelor;
using Branelor.Math;
using Branelor.Network;
using Branelor.Rendering;
using Branelor.Scenario;
using Branelor.Terrain;

namespace Branelor.Network
{
	/// <summary>
	/// Bootstrap Wrapper for the Network.UnityMonoWebRequestSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Unity Mono Web Request System")]
	public class UnityMonoWebRequestSystemBootstrapWrapper : UnityMonoWebRequestSystemBootstrap
	{
	}
}

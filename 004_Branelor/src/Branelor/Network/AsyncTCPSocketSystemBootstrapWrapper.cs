using UnityEngine;
namespace Branelor.Network
{
	/// <summary>
	/// Bootstrap Wrapper for the Network.AsyncTCPSocketSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Network/Async TCP Socket System")]
	public class AsyncTCPSocketSystemBootstrapWrapper : AsyncTCPSocketSystemBootstrap
	{
	}
}

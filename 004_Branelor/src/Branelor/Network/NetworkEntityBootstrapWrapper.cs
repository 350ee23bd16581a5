using UnityEngine;
namespace Branelor.Network
{
	/// <summary>
	/// Bootstrap Wrapper for the Network.NetworkEntityBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Network/NetworkEntity")]
	public class NetworkEntityBootstrapWrapper : NetworkEntityBootstrap
	{
	}
}

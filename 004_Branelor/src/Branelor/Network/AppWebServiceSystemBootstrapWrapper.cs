using UnityEngine;
namespace Branelor.Network
{
	/// <summary>
	/// Bootstrap Wrapper for the Network.AppWebServiceSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Network/App Web Service System")]
	public class AppWebServiceSystemBootstrapWrapper : AppWebServiceSystemBootstrap
	{
	}
}

using Google.Protobuf;
using UnityEngine;
namespace Branelor.Lorvafen
{
	/// <summary>
	/// Bootstrap Wrapper for the Lorvafen.ProtobufLorvafenMessageDispatcherSystemBootstrap class.
	/// </summary>
	[AddComponentMenu("Sim Toolkit/Lorvafen/Protobuf Lorvafen Message Dispatcher System")]
	public class ProtobufLorvafenMessageDispatcherSystemBootstrapWrapper : ProtobufLorvafenMessageDispatcherSystemBootstrap
	{
	}
}

// Stands in for MLAPI.Messaging.ServerRpcAttribute: marks a method that clients call to run on the server.
using System;

namespace MLAPI.Messaging
{
    /// <summary>
    /// Marks a server RPC. In this process the server is local, so calling the method runs it here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ServerRpcAttribute : Attribute
    {
    }
}

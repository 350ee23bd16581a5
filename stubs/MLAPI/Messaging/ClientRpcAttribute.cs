// Stands in for MLAPI.Messaging.ClientRpcAttribute: marks a method that the server calls to run on the clients.
using System;

namespace MLAPI.Messaging
{
    /// <summary>
    /// Marks a client RPC. In this process the only client is the host's own, so calling the method runs it here.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ClientRpcAttribute : Attribute
    {
    }
}

// Stands in for MLAPI.Logging.NetworkLog: logs sent to the server.
using UnityEngine;

namespace MLAPI.Logging
{
    /// <summary>
    /// Server logs. The server is this process, so the message goes to the log here.
    /// </summary>
    public static class NetworkLog
    {
        public static void LogInfoServer(string message)
        {
            Debug.Log("[Netcode] " + message);
        }
    }
}

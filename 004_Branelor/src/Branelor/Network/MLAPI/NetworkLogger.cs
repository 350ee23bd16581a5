/*
 * Sends log output to the MLAPI server log through NetworkLog.LogInfoServer.
 */
using MLAPI.Logging;
using UnityEngine;

namespace Branelor.Network.MLAPI
{
    public class NetworkLogger : UnityBaseSystem, IOutputLogSystem
    {
        public void Log(string msg)
        {
            NetworkLog.LogInfoServer(msg);
        }

        public void LogError(string msg)
        {
            NetworkLog.LogInfoServer(msg);
        }

        public void LogEvent(Events.EventMarker marker, object eventData)
        {
            // Only the marker's type and time are sent, for example "type 12.5"; eventData is not
            // written.
            NetworkLog.LogInfoServer($"{marker.type} {marker.time}");
        }

        public void LogWarning(string msg)
        {
            NetworkLog.LogInfoServer(msg);
        }
    }
}

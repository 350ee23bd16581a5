/*
 * Logs an event payload as an object, headed by an EventMarker.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Events
{
    public interface IEventLogSystem : ILogSystem, IBaseSystem
    {
        void LogEvent(EventMarker marker, object eventData);
    }
}

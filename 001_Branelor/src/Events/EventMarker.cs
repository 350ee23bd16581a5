/*
 * Header passed to IEventLogSystem.LogEvent: event type as an int, plus a time.
 */
using UnityEngine;

namespace Branelor.Events
{
    [System.Serializable]
    public struct EventMarker
    {
        public int type;
        public float time;
    }
}

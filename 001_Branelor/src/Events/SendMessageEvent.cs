/*
 * Payload carrying one text message string.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct SendMessageEvent : ISimulationEvent
    {
        public string message;
    }
}

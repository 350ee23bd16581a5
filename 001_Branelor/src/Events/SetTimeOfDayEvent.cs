/*
 * Payload carrying the requested time of day as a DateTime.
 */
using System;
using UnityEngine;

namespace Branelor.Events
{
    public struct SetTimeOfDayEvent : ISimulationEvent
    {
        public DateTime timeOfDay;
    }
}

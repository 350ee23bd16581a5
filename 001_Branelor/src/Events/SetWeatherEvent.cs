/*
 * Payload carrying a weather type and a DateTime stamp.
 */
using System;
using UnityEngine;

namespace Branelor.Events
{
    public struct SetWeatherEvent : ISimulationEvent
    {
        public WeatherType weather;
        public DateTime when;
    }
}

/*
 * Payload with feedback text, how long to show it, and a timestamp.
 */
using System;
using UnityEngine;
using Branelor.Combat;
using Branelor.Movement;

namespace Branelor.Events
{
    public struct DisplayFeedbackEvent : ISimulationEvent
    {
        public string feedback;
        public float duration;
        public DateTime when;
    }
}

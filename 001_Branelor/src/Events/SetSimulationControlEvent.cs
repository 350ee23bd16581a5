/*
 * Payload setting a simulation control state, stamped with a DateTime.
 */
using System;

namespace Branelor.Events
{
    public struct SetSimulationControlEvent : ISimulationEvent
    {
        public SimulationControlType state;
        public DateTime when;
    }
}

/*
 * Request payload: true to pause the simulation, false to resume it.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct PauseSimulationRequest : ISimulationEvent
    {
        public bool pause;
    }
}

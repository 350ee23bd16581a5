/*
 * Payload carrying the name of the scene to load.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct LoadSceneEvent : ISimulationEvent
    {
        public string sceneName;
    }
}

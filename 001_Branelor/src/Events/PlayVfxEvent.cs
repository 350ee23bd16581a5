/*
 * Payload naming a visual effect with its position and rotation.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct PlayVfxEvent : ISimulationEvent
    {
        public string name;
        public Vector3 position;
        public Quaternion rotation;
    }
}

/*
 * Payload naming a sound effect with its position and source entity.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct PlaySfxEvent : ISimulationEvent
    {
        public string name;
        public Vector3 position;
        public Entity source;
    }
}

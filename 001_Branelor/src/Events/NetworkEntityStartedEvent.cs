/*
 * Payload linking a network id and owner id to an entity, with owner and player flags.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct NetworkEntityStartedEvent : ISimulationEvent
    {
        public ulong networkID;
        public ulong ownerID;
        public Entity entity;
        public bool isOwner;
        public bool isPlayer;
    }
}

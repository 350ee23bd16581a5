/*
 * Payload linking a newly created network id and owner id to an entity.
 */
using UnityEngine;

namespace Branelor.Events
{
    public struct NetworkIDCreatedEvent : ISimulationEvent
    {
        public ulong networkID;
        public ulong ownerID;
        public Entity entity;
        public bool isOwner;
    }
}

/*
 * Event contract for payloads that name the entity they concern.
 */
using UnityEngine;

namespace Branelor.Events
{
    public interface IEntitySimulationEvent : ISimulationEvent
    {
        Entity entity { get; }
    }
}

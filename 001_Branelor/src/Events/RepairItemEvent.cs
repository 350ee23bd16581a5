namespace Branelor.Events
{
    /// <summary>
    /// Request for an owner to repair an item.
    /// </summary>
    public struct RepairItemEvent : ISimulationEvent
    {
        public Entity owner;
        public Entity item;
        public DateTime when;
    }
}

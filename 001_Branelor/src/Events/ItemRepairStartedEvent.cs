namespace Branelor.Events
{
    /// <summary>
    /// Raised when the repair of an item starts.
    /// </summary>
    public struct ItemRepairStartedEvent : ISimulationEvent
    {
        public Entity owner;
        public Entity item;
        public float duration;
    }
}

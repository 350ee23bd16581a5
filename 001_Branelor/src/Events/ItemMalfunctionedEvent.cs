namespace Branelor.Events
{
    /// <summary>
    /// Raised when an item starts to malfunction.
    /// </summary>
    public struct ItemMalfunctionedEvent : ISimulationEvent
    {
        public Entity owner;
        public Entity equipment;
        public float duration;
    }
}

namespace Branelor.Events
{
    /// <summary>
    /// Raised when an entity is destroyed.
    /// </summary>
    public struct EntityDestroyedEvent : IEntitySimulationEvent
    {
        public Entity entity { get; set; }
    }
}

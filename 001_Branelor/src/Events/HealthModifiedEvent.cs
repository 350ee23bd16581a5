namespace Branelor.Events
{
    /// <summary>
    /// Raised when an entity's health changes; holds the health before and after.
    /// </summary>
    public struct HealthModifiedEvent : IEntitySimulationEvent
    {
        public Entity entity { get; set; }
        public Health prev;
        public Health curr;
    }
}

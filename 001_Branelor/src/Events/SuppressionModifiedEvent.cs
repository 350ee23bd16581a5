using Branelor.Combat;

namespace Branelor.Events
{
    /// <summary>
    /// Raised whenever an entity's suppression value is modified.
    /// </summary>
    public struct SuppressionModifiedEvent : IEntitySimulationEvent
    {
        public Entity entity { get; set; }
        public Suppression curr;
        public Suppression prev;
    }
}

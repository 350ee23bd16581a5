using Branelor.Combat;

namespace Branelor.Events
{
    /// <summary>
    /// Raised when an entity's suppression crosses its threshold, up or down.
    /// </summary>
    public struct SuppressionThresholdCrossedEvent : IEntitySimulationEvent
    {
        public Entity entity { get; set; }
        public Suppression curr;
        public Suppression prev;
        public bool overThreshold;
    }
}

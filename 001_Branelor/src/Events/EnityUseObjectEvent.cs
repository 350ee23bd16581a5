namespace Branelor.Events
{
    /// <summary>
    /// Request for an entity to use an object.
    /// </summary>
    public struct EnityUseObjectEvent : ISimulationEvent
    {
        public Entity entity;
        public Entity obj;
        public DateTime when;
    }
}

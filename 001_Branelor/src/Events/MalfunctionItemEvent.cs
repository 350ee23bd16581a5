namespace Branelor.Events
{
    /// <summary>
    /// Request to make an entity's equipment malfunction.
    /// </summary>
    public struct MalfunctionItemEvent : ISimulationEvent
    {
        public Entity entity;
        public Entity equipment;
    }
}

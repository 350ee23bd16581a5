namespace Branelor.Events
{
    /// <summary>
    /// Request to move an entity to a position.
    /// </summary>
    public struct SetEntityPositionEvent : ISimulationEvent
    {
        public Entity entity;
        public Vector3 position;
        public DateTime when;
    }
}

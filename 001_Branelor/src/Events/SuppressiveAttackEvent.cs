namespace Branelor.Events
{
    /// <summary>
    /// Raised for each enemy a shot suppresses; the target is the event's entity.
    /// </summary>
    public struct SuppressiveAttackEvent : IEntitySimulationEvent
    {
        public Entity attacker;
        public Entity target;
        public float suppression;
        public float suppressionChange;
        public Vector3 suppressionPoint;
        public int id;
        public Entity entity => target;
    }
}

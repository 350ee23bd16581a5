namespace Branelor.Events
{
    /// <summary>
    /// Raised for each enemy a shot suppresses; the target is the event's entity.
    /// </summary>
    public struct SuppressiveAttackEvent : IEntitySimulationEvent, Lorvafen.ILorvafenMessage
    {
        public Entity attacker;
        public Entity target;
        public float suppression;
        public float suppressionChange;
        public Vector3 suppressionPoint;
        public int id;
        public Entity entity => target;
        public Lorvafen.EventType eventType => Lorvafen.EventType.EntitySuppress;
    }
}

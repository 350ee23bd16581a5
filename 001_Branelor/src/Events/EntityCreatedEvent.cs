namespace Branelor.Events
{
    /// <summary>
    /// Raised when an entity has been created, with its position and rotation.
    /// </summary>
    public struct EntityCreatedEvent : IEntitySimulationEvent, Lorvafen.ILorvafenMessage
    {
        public Entity entity { get; set; }
        public Vector3 position;
        public Quaternion rotation;
        public Lorvafen.EventType eventType => Lorvafen.EventType.EntitySpawn;
    }
}

namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon starts reloading.
    /// </summary>
    public struct WeaponReloadStartedEvent : ISimulationEvent, Lorvafen.ILorvafenMessage
    {
        public Entity reloader;
        public Entity weapon;
        public float duration;
        public Lorvafen.EventType eventType => Lorvafen.EventType.EntityWeaponReloadStart;
    }
}

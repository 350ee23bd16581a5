namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon is raised or lowered.
    /// </summary>
    public struct WeaponUpToggledEvent : ISimulationEvent, Lorvafen.ILorvafenMessage
    {
        public Entity owner;
        public Entity weapon;
        public bool isUp;
        public Lorvafen.EventType eventType => Lorvafen.EventType.WeaponUpToggled;
    }
}

namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon's safety is set on or off.
    /// </summary>
    public struct WeaponSafetyToggledEvent : ISimulationEvent, Lorvafen.ILorvafenMessage
    {
        public Entity owner;
        public Entity weapon;
        public bool isOn;
        public Lorvafen.EventType eventType => Lorvafen.EventType.WeaponSafetyToggled;
    }
}

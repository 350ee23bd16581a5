namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon's safety is set on or off.
    /// </summary>
    public struct WeaponSafetyToggledEvent : ISimulationEvent
    {
        public Entity owner;
        public Entity weapon;
        public bool isOn;
    }
}

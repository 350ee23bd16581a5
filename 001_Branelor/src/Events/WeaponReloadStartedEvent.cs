namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon starts reloading.
    /// </summary>
    public struct WeaponReloadStartedEvent : ISimulationEvent
    {
        public Entity reloader;
        public Entity weapon;
        public float duration;
    }
}

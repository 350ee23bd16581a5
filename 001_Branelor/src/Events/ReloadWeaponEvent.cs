namespace Branelor.Events
{
    /// <summary>
    /// Request for an entity to reload a weapon.
    /// </summary>
    public struct ReloadWeaponEvent : ISimulationEvent
    {
        public Entity reloader;
        public Entity weapon;
    }
}

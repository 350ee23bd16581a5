namespace Branelor.Events
{
    /// <summary>
    /// Request for an entity to fire a weapon at a target.
    /// </summary>
    public struct EntityFireWeaponEvent : ISimulationEvent
    {
        public Entity firingEntity;
        public Entity projectile;
        public Entity target;
        public Entity weapon;
        public DateTime when;
    }
}

namespace Branelor.Events
{
    /// <summary>
    /// Request for a shooter to fire a weapon along a trajectory.
    /// </summary>
    public struct FireWeaponEvent : ISimulationEvent
    {
        public Entity shooter;
        public Entity weapon;
        public Ray trajectory;
    }
}

using Branelor.Combat;

namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon fires, with the shots fired and the ammo left.
    /// </summary>
    public struct WeaponFiredEvent : ISimulationEvent
    {
        public Entity shooter;
        public Entity weapon;
        public int numShots;
        public Ray trajectory;
        public AmmoCapacity ammo;
    }
}

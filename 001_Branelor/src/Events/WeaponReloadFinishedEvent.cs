using Branelor.Combat;

namespace Branelor.Events
{
    /// <summary>
    /// Raised when a weapon has finished reloading, with its refilled ammo.
    /// </summary>
    public struct WeaponReloadFinishedEvent : ISimulationEvent, Lorvafen.ILorvafenMessage
    {
        public Entity reloader;
        public Entity weapon;
        public AmmoCapacity ammo;
        public Lorvafen.EventType eventType => Lorvafen.EventType.EntityWeaponReloadFinish;
    }
}

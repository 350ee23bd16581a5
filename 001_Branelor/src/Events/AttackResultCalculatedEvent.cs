using Branelor.Combat;

namespace Branelor.Events
{
    /// <summary>
    /// Raised after the combat resolution system has produced an attack's result.
    /// </summary>
    public struct AttackResultCalculatedEvent : ISimulationEvent, Lorvafen.ILorvafenMessage
    {
        public AttackResult result;
        public Lorvafen.EventType eventType => Lorvafen.EventType.EntityFireWeapon;
    }
}

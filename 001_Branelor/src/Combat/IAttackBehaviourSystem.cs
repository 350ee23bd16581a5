namespace Branelor.Combat
{
    /// <summary>
    /// A system that decides when and how entities attack.
    /// </summary>
    public interface IAttackBehaviourSystem : IBaseSystem
    {
    }
}

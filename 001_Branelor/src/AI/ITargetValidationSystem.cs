/*
 * Declares one yes-or-no check on whether a given target entity is valid for another entity.
 */
namespace Branelor.AI
{
    public interface ITargetValidationSystem : IBaseSystem
    {
        bool IsValidTarget(Entity entity, Entity target);
    }
}

/*
 * Declares turning an entity toward another entity; stopping is inherited from IStopLookAtSystem.
 */
namespace Branelor
{
    public interface ILookAtTargetSystem : IBaseSystem, IStopLookAtSystem
    {
        void LookAt(Entity entity, Entity target);
    }
}

/*
 * Declares turning an entity toward a Vector3 position; stopping is inherited from
 * IStopLookAtSystem.
 */
using Branelor;

namespace Branelor
{
    public interface ILookAtPositionSystem : IBaseSystem, IStopLookAtSystem
    {
        void LookAt(Entity entity, Vector3 target);
    }
}

/*
 * Declares moving an entity by a velocity vector and stopping it.
 */
namespace Branelor
{
    public interface ILocomotionSystem : IBaseSystem
    {
        void Locomote(Entity locomoter, Vector3 velocity);
        void Stop(Entity locomoter);
    }
}

/*
 * Collision system contract that can also push an entity with a force vector.
 */
namespace Branelor.Physics
{
    public interface IRigidBodySystem : IBaseSystem, ICollisionSystem
    {
        void AddForce(Entity entity, Vector3 force);
    }
}

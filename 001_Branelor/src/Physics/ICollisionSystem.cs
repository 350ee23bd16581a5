/*
 * Per-entity collider contract: listeners for a rigidbody's collision or trigger phases, collider
 * size queries, and enabling or disabling colliders.
 */
namespace Branelor.Physics
{
    public interface ICollisionSystem : IBaseSystem
    {
        void AddCollisionListener(Entity rigidbody, PhysicsInteraction interaction, OnPhysicsInteraction listener);
        Vector3 GetSize(Entity collider);
        void SetColliderEnabled(Entity collider, bool enabled);
        bool IsColliderEnabled(Entity collider);
    }
}

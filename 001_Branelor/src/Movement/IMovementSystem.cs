/*
 * Teleports or moves an entity to a destination, stops it, and reports whether it is moving.
 */
using BRANELOR.API;
using UnityEngine;

namespace Branelor.Movement
{
    public interface IMovementSystem : IBaseSystem
    {
        void Teleport(Entity mover, Vector3 destination);
        void Move(Entity mover, Vector3 destination);
        void Stop(Entity entity);

        bool IsMoving(Entity mover);
    }
}

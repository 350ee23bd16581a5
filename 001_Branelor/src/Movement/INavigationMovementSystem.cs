/*
 * Extends IMovementSystem with path-based movement: computing point paths, checking them, moving
 * along them, pausing, and reporting whether a path is ready or pending.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Movement
{
    public interface INavigationMovementSystem : IBaseSystem, IMovementSystem
    {
        void Move(Entity mover, Vector3[] path);
        /// <summary>
        /// The behaviour type chooses what happens at path points, from Stop to Random.
        /// </summary>
        void Move(Entity mover, Vector3[] path, PathPointReachedBehaviourType type);
        void Move(Entity mover, PathStatus pathStatus);

        Vector3[] CalculatePath(Vector3 start, Vector3 end);
        Vector3[] CalculatePath(Vector3 start, Vector3 end, int layerMask);

        bool IsPathValid(Vector3 start, Vector3 end);
        bool IsPathValid(Vector3 start, Vector3 end, int layerMask);

        void Pause(Entity mover, bool pause);

        bool IsPathCalculated(Entity mover);
        bool IsPathCalulationPending(Entity mover);
    }
}

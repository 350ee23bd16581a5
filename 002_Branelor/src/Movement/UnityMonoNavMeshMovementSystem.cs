/*
 * Every per-entity call looks up the entity's NavMeshAgent through the component system and acts
 * on it directly. Path queries run NavMesh.CalculatePath on a fresh NavMeshPath and convert
 * between engine and Branelor vectors.
 */
using UnityEngine.AI;

namespace Branelor.Movement
{
    /// <summary>
    /// Moves entities with the NavMeshAgent on their GameObject and calculates paths with
    /// NavMesh.CalculatePath. Moving along an array of points gives the entity a PathStatus, which
    /// PathMovementSystem advances each time the agent has no path left; Stop drops it again.
    /// </summary>
    public class UnityMonoNavMeshMovementSystem : UnityBaseSystem, INavigationMovementSystem
    {
        public void Teleport(Entity mover, Vector3 destination)
        {
            // Warp puts the agent at the position at once, without walking there.
            GetAgent(mover).Warp(destination.ToUnityVector3());
        }

        public void Move(Entity mover, Vector3 destination)
        {
            var agent = GetAgent(mover);
            // Clears any pause set by Pause, so the new destination is followed at once.
            agent.isStopped = false;
            agent.SetDestination(destination.ToUnityVector3());
        }

        public void Move(Entity mover, Vector3[] path)
        {
            Move(mover, path, PathPointReachedBehaviourType.Stop);
        }

        public void Move(Entity mover, Vector3[] path, PathPointReachedBehaviourType type)
        {
            // The status is stored on the entity first, so later waypoints can be read back from
            // the same component.
            var status = MovementUtils.CreatePathStatus(path, type);
            ecs.SetComponent(mover, status);
            Move(mover, status);
        }

        public void Move(Entity mover, PathStatus pathStatus)
        {
            Move(mover, MovementUtils.GetCurrentDestination(pathStatus));
        }

        public void Stop(Entity entity)
        {
            // Dropping PathStatus before resetting the agent means the emptied path leaves nothing
            // to advance.
            ecs.RemoveComponent<PathStatus>(entity);
            GetAgent(entity).ResetPath();
        }

        public void Pause(Entity mover, bool pause)
        {
            GetAgent(mover).isStopped = pause;
        }

        public bool IsMoving(Entity mover)
        {
            var agent = GetAgent(mover);
            // && binds tighter than ||. A pending calculation counts as moving even while paused;
            // otherwise the agent must hold a path and not be stopped.
            return agent.pathPending || agent.hasPath && !agent.isStopped;
        }

        public bool IsPathCalculated(Entity mover)
        {
            return GetAgent(mover).hasPath;
        }

        public bool IsPathCalulationPending(Entity mover)
        {
            return GetAgent(mover).pathPending;
        }

        public Vector3[] CalculatePath(Vector3 start, Vector3 end)
        {
            return CalculatePath(start, end, NavMesh.AllAreas);
        }

        public Vector3[] CalculatePath(Vector3 start, Vector3 end, int layerMask)
        {
            var path = new NavMeshPath();
            // The bool result is ignored here, so the corners are whatever the NavMeshPath holds
            // afterwards. IsPathValid is the check for a complete path.
            NavMesh.CalculatePath(start.ToUnityVector3(), end.ToUnityVector3(), layerMask, path);
            var corners = new Vector3[path.corners.Length];
            for (int i = 0; i < corners.Length; ++i)
            {
                corners[i] = path.corners[i].ToVector3();
            }
            return corners;
        }

        public bool IsPathValid(Vector3 start, Vector3 end)
        {
            return IsPathValid(start, end, NavMesh.AllAreas);
        }

        public bool IsPathValid(Vector3 start, Vector3 end, int layerMask)
        {
            var path = new NavMeshPath();
            // A partial path to the nearest reachable point also makes CalculatePath return true,
            // so only PathComplete counts as valid.
            return NavMesh.CalculatePath(start.ToUnityVector3(), end.ToUnityVector3(), layerMask, path) && path.status == NavMeshPathStatus.PathComplete;
        }

        private NavMeshAgent GetAgent(Entity mover)
        {
            return compSystem.GetComponent<NavMeshAgent>(mover);
        }
    }
}

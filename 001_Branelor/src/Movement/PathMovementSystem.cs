/*
 * Drives entities along their PathStatus each update. When the navigation system has neither a
 * pending nor a finished path calculation for an entity, that entity counts as having reached its
 * current waypoint. This raises WaypointReached and advances the status, then either starts the
 * move to the next waypoint or raises PathFinished and removes the component.
 */
using Branelor.Events;

namespace Branelor.Movement
{
	public class PathMovementSystem : BaseSystem
	{
        private INavigationMovementSystem navSystem;

        public PathMovementSystem(INavigationMovementSystem navSystem)
        {
            this.navSystem = navSystem;
        }

		public override void Update(float dt)
		{
            Pair<Entity, PathStatus>[] list = ecs.GetEntityComponentPairs<PathStatus>();
            for (int i = 0; i < list.Length; i++)
            {
                Entity e = list[i].first;
                PathStatus status = list[i].second;

                Vector3 destination = MovementUtils.GetCurrentDestination(status);

                if (!navSystem.IsPathCalulationPending(e) && !navSystem.IsPathCalculated(e))
                {
                    this.DispatchEvent(SimulationEventTypes.WaypointReached, new WaypointReachedEvent() { entity = e, position = destination });

                    MovementUtils.OnMoverReachedWaypoint(ref status);

                    // PathStatus is a struct, so status is a local copy; this writes the advanced
                    // state back to the entity.
                    ecs.SetComponent(e, status);

                    if (status.isDone)
                    {
                        this.DispatchEvent(SimulationEventTypes.PathFinished, new PathFinishedEvent() { entity = e });
                        ecs.RemoveComponent<PathStatus>(e);
                    }
                    else
                    {
                        navSystem.Move(e, status);
                    }
                }
            }
		} // Update()
	} // class
} // namespace

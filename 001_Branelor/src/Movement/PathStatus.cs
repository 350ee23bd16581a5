/*
 * Per-entity path-following state: the waypoint positions, the index of the current target, and
 * the direction and completion flags that the waypoint behaviours update.
 */
namespace Branelor.Movement
{
    public struct PathStatus : IEntityComponent
    {
        public int target;
        public Vector3[] path;
        public int timesCompleted;

        public bool inReverse;
        public bool isDone;

        public PathPointReachedBehaviourType behaviour;

        public int numWaypoints
        {
            get
            {
                return path != null ? path.Length : 0;
            }
        }
    }
} // namespace

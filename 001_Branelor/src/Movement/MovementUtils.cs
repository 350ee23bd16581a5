/*
 * Helpers that build and advance PathStatus values. A new status starts at waypoint 0. Each time a
 * mover reaches its target, the chosen behaviour picks the next index or marks the path done, and
 * GetCurrentDestination turns the index into a position, falling back to the zero vector with an
 * error log when the index is out of range.
 */
namespace Branelor.Movement
{
    public class MovementUtils
    {
        public static PathStatus CreatePathStatus(Vector3[] path, PathPointReachedBehaviourType behaviour)
        {
            PathStatus pathStatus = new PathStatus
            {
                target = 0,
                path = path,
                behaviour = behaviour,
                inReverse = false,
                isDone = false,
                timesCompleted = 0
            };
            return pathStatus;
        }

        public static void OnMoverReachedWaypoint(ref PathStatus status)
        {
            // The state changes through the ref arguments, so the returned index is not needed
            // here.
            CalculateNextWaypoint(ref status.target, ref status.inReverse, ref status.isDone, status.numWaypoints, status.behaviour);
        }

        public static int CalculateNextWaypoint(ref int currWp, ref bool inReverse, ref bool isDone, int numWps, PathPointReachedBehaviourType behaviour)
        {
            switch (behaviour)
            {
                case PathPointReachedBehaviourType.Loop:
                    {
                        // Wraps to the start: with 3 waypoints, index 2 becomes 3 % 3 = 0.
                        ++currWp;
                        currWp %= numWps;
                        break;
                    }
                case PathPointReachedBehaviourType.PingPong:
                    {
                        // Turns around at either end before stepping: with 3 waypoints, going
                        // forward from index 2 flips inReverse and moves the index to 1. With a
                        // single waypoint only the direction flips and the index stays.
                        if (currWp == 0 && inReverse || currWp == numWps - 1 && !inReverse) 
                            inReverse = ! inReverse;
                        if (numWps > 1)
                            currWp += inReverse ? -1 : 1;
                        break;
                    }
                case PathPointReachedBehaviourType.Random:
                    {
                        var oldWaypoint = currWp;
                        // Rerolls until the index differs from the old one, unless there is only
                        // one waypoint to choose from.
                        do
                        {
                            currWp = Random.Range(0, numWps);
                        } while (numWps > 1 && oldWaypoint == currWp);
                        break;
                    }
                case PathPointReachedBehaviourType.Stop:
                default:
                    {  
                        // Stop and any unlisted behaviour walk forward once; at the last index the
                        // index stays and isDone is set.
                        if (currWp < numWps - 1)
                        {
                            ++currWp;
                        }
                        else
                        {
                            isDone = true;
                        }

                        break;
                    }
            }
            return currWp;
        }
        
        private static bool IsValidWaypoint(int wp, int numWps)
        {
            return wp >= 0 && wp < numWps;
        }

        public static Vector3 GetCurrentDestination(PathStatus status)
        {
            var position = Vector3.zero;
            if (IsValidWaypoint(status.target, status.numWaypoints))
            {
                position = status.path[status.target];
            }
            else
            {
                Logger.LogErrorFormat("Waypoint index out of range. Range is 0-{0}(inclusive) and index is {1}",
                                           status.numWaypoints - 1, status.target);
            }
            return position;
        }
    }
}

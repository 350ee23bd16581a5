/*
 * What a mover does on reaching path points: stop, loop, ping-pong or random.
 */
namespace Branelor.Movement
{
    public enum PathPointReachedBehaviourType
    {
        Stop,
        Loop,
        PingPong,
        Random
    }
}

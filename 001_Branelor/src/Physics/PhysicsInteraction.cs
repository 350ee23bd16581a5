/*
 * Collision and trigger phases a listener can subscribe to: enter, stay and exit.
 */
namespace Branelor.Physics
{
    public enum PhysicsInteraction
    {
        CollisionEnter,
        CollisionStay,
        CollisionExit,
        TriggerEnter,
        TriggerStay,
        TriggerExit
    }
}

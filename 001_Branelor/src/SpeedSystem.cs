/*
 * Reads and writes the current and maximum values of an entity's Speed component.
 */
namespace Branelor
{
    public class SpeedSystem : BaseSystem, ISpeedSystem
    {
        public void SetSpeed(Entity entity, float speed)
        {
            // The component is read, one field is changed and the whole component is written back,
            // leaving the other field as it was.
            var current = ecs.GetComponent<Speed>(entity);
            // The new current value is not clamped to max, and SetMaxSpeed does not adjust current
            // either.
            current.current = speed;
            ecs.SetComponent<Speed>(entity, current);
        }

        public void SetMaxSpeed(Entity entity, float speed)
        {
            var current = ecs.GetComponent<Speed>(entity);
            current.max = speed;
            ecs.SetComponent<Speed>(entity, current);
        }

        public float GetSpeed(Entity entity)
        {
            return ecs.GetComponent<Speed>(entity).current;
        }

        public float GetMaxSpeed(Entity entity)
        {
            return ecs.GetComponent<Speed>(entity).max;
        }
    }
}

/*
 * Declares getting and setting current and maximum speed per entity as floats, matching the fields
 * of the Speed component.
 */
namespace Branelor
{
    public interface ISpeedSystem : IBaseSystem
    {
        void SetSpeed(Entity entity, float speed);
        void SetMaxSpeed(Entity entity, float speed);
        float GetSpeed(Entity entity);
        float GetMaxSpeed(Entity entity);
    }
}

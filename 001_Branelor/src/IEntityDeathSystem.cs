/*
 * Declares a single Die action on an entity, which returns nothing.
 */
namespace Branelor
{
    public interface IEntityDeathSystem : IBaseSystem
    {
        void Die(Entity entity);
    }
}

/*
 * Displays a health bar for the given entity.
 */
namespace Branelor.UI
{
    public interface IEntityHealthBarDisplaySystem : IBaseSystem
    {
        void Display(Entity entity);
    }
}

/*
 * Menu that shows an entity's data at a given position.
 */
namespace Branelor.UI
{
    public interface IEntityDataDisplayMenu : IMenu, IUIElement
    {
        void DisplayEntityData(Entity entity, Vector3 position);
    }
}

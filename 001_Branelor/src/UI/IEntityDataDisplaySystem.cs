/*
 * Shows, hides or toggles entity data displays for one entity or an array. It can also query a
 * single entity and remove all displays.
 */
namespace Branelor.UI
{
    public interface IEntityDataDisplaySystem : IBaseSystem
    {
        void Show(Entity entity, bool show);
        void Show(Entity[] entities, bool show);
        bool IsShowing(Entity entity);
        void Toggle(Entity entity);
        void Toggle(Entity[] entities);
        void RemoveAll();
    }
}

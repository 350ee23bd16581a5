/*
 * Declares enabling, disabling and querying a component on an entity, where the component is
 * chosen by its type T.
 */
namespace Branelor
{
    public interface IComponentEnablerSystem<ComponentBaseType> : IBaseSystem
    {
        void SetEnabled<T>(Entity entity, bool enabled) where T : ComponentBaseType;
        bool IsEnabled<T>(Entity entity) where T : ComponentBaseType;
    }
}

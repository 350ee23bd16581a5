/*
 * Declares a generic contract for adding or replacing components of one base type on entities. It
 * also registers per-type callbacks that receive the entity and the component.
 */
namespace Branelor
{
    public delegate void OnComponentChanged<ComponentBaseType>(Entity entity, ComponentBaseType comp);

    public interface IComponentSetterSystem<ComponentBaseType> : IBaseSystem
    {
        T AddComponent<T>(Entity entity, T comp) where T : ComponentBaseType;
        void SetComponent<T>(Entity entity, T comp) where T : ComponentBaseType;
        void AddOnComponentChanged<T>(Branelor.OnComponentChanged<T> onComponentChanged) where T : ComponentBaseType;
    }
}

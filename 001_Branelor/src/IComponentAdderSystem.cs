/*
 * Declares adding a component of type T to an entity and returning that T.
 */
namespace Branelor
{
    public interface IComponentAdderSystem<ComponentBaseType> : IBaseSystem
    {
        T AddComponent<T>(Entity entity) where T : ComponentBaseType;
    }
}

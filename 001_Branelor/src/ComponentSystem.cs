/*
 * Declares generic queries over components of one base type: single and bulk lookup,
 * entity-component pairs, removal and presence checks.
 */
namespace Branelor
{
    /// <summary>
    /// Plain value pair with public fields and no constructor; the component query below returns
    /// entity-component matches in it.
    /// </summary>
    public struct Pair<First, Second>
    {
        public First first;
        public Second second;
    }

    public interface IComponentSystem<ComponentBaseType> : IBaseSystem
    {
        T GetComponent<T>(Entity entity) where T : ComponentBaseType;
        ComponentBaseType[] GetComponents(Entity entity);

        T GetComponent<T>(Entity entity, bool includeChildren) where T : ComponentBaseType;

        Pair<Entity, T>[] GetEntityComponentPairs<T>() where T : ComponentBaseType;

        void RemoveComponent<T>(Entity entity) where T : ComponentBaseType;

        bool HasComponent<T>(Entity entity) where T : ComponentBaseType;
    }
}

/*
 * Resolves an entity to the Unity GameObject mapped to it through gameObjectSystem.GetGameObject,
 * then reads, adds, removes or toggles that GameObject's components. Each method on
 * UnityMonoComponentSystem is a thin wrapper over Unity's own component calls. A missing
 * GameObject gives null, false or an empty array instead of an exception. The bootstrap answers
 * each of the three interfaces it declares with the result of GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor
{
    public class UnityMonoComponentSystem : UnityBaseSystem, IComponentSystem<Component>, IComponentAdderSystem<Component>, IComponentEnablerSystem<MonoBehaviour>
    {
        /// <summary>
        /// If the component type is already present, the existing instance is returned and no
        /// second one is added. If the entity has no GameObject, the null-conditional call yields
        /// null.
        /// </summary>
        public T AddComponent<T>(Entity entity) where T : Component
        {
            T comp = GetComponent<T>(entity);
            if (comp != null)
            {
                return comp;
            }
            return gameObjectSystem.GetGameObject(entity)?.AddComponent<T>();
        }

        public T AddComponent<T>(Entity entity, T comp) where T : Component
        {
            return AddComponent<T>(entity);
        }

        public T GetComponent<T>(Entity entity) where T : Component
        {
            return GetComponent<T>(entity, false);
        }

        /// <summary>
        /// An unknown entity gives an empty array, not null, so callers can iterate the result
        /// without checking it first.
        /// </summary>
        public Component[] GetComponents(Entity entity)
        {
            GameObject go = gameObjectSystem.GetGameObject(entity);
            if (go == null)
            {
                return new Component[0];
            }
            
            return go.GetComponents<Component>();
        }

        public T GetComponent<T>(Entity entity, bool includeChildren) where T : Component
        {
            T comp = null;
            if (includeChildren)
            {
                // Unity's GetComponentInChildren checks the GameObject itself before its
                // descendants, and the true argument makes it include inactive children.
                comp = gameObjectSystem.GetGameObject(entity)?.GetComponentInChildren<T>(true);
            }
            else
            {
                comp = gameObjectSystem.GetGameObject(entity)?.GetComponent<T>();
            }
            return comp;
        }

        public Pair<Entity, T>[] GetEntityComponentPairs<T>() where T : Component
        {
            // Each component found is paired with the entity mapped from its GameObject's instance
            // ID. A GameObject that was never registered gets whatever ConvertToEntity returns for
            // an unmapped ID.
            var components = GameObjectUtils.FindObjectsOfTypeAll<T>(true);
            var pairs = new Pair<Entity, T>[components.Count];
            for (int i = 0; i < components.Count; ++i)
            {
                pairs[i] = new Pair<Entity, T>
                {
                    first = gameObjectSystem.ConvertToEntity(components[i].gameObject.GetInstanceID()),
                    second = components[i]
                };
            }
            return pairs;
        }

        public bool HasComponent<T>(Entity entity) where T : Component
        {
            return GetComponent<T>(entity, false) != null;
        }

        /// <summary>
        /// Only the component's own enabled flag is read, not whether its GameObject is active. A
        /// missing component or GameObject reports false.
        /// </summary>
        public bool IsEnabled<T>(Entity entity) where T : MonoBehaviour
        {
            T comp = GetComponent<T>(entity);
            var isEnabled = false;
            if (comp != null)
            {
                isEnabled = comp.enabled;
            }
            return isEnabled;
        }

        public void RemoveComponent<T>(Entity entity) where T : Component
        {
            // Unity's Object.Destroy takes effect at the end of the frame, so HasComponent can
            // still return true for this component later in the same frame.
            Object.Destroy(GetComponent<T>(entity, false));
        }

        public void SetEnabled<T>(Entity entity, bool enabled) where T : MonoBehaviour
        {
            // If the component or GameObject is missing, nothing happens and no error is raised.
            T comp = GetComponent<T>(entity);
            if (comp != null)
            {
                comp.enabled = enabled;
            }
        }
    }

    [AddComponentMenu("")]
    public class UnityMonoComponentSystemBootstrap : SystemBootstrap<UnityMonoComponentSystem>, ISystemBootstrap<IComponentAdderSystem<Component>>, ISystemBootstrap<IComponentEnablerSystem<MonoBehaviour>>, ISystemBootstrap<IComponentSystem<Component>>
    {
        protected override UnityMonoComponentSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoComponentSystem();
        }

        /// <summary>
        /// All three explicit interface implementations go through GetOrCreateSystem, so every
        /// interface is served by the same call path.
        /// </summary>
        IComponentAdderSystem<Component> ISystemBootstrap<IComponentAdderSystem<Component>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        IComponentEnablerSystem<MonoBehaviour> ISystemBootstrap<IComponentEnablerSystem<MonoBehaviour>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        IComponentSystem<Component> ISystemBootstrap<IComponentSystem<Component>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

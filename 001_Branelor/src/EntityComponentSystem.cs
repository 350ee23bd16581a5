/*
 * Keeps the entities' components in one dictionary per component type, keyed by entity, so an
 * entity holds at most one component of each type. Every write goes through Store, which also runs
 * the change callbacks registered for that type. AddComponent additionally dispatches
 * EntityComponentAdded once an api has been injected. Reads cast the stored value to the requested
 * type and give default when it is missing. The queries build EntityQuery arrays from the stores'
 * keys.
 */
using System;
using System.Collections.Generic;
using Branelor.Events;

namespace Branelor
{
    /// <summary>
    /// Stores the entities' components by type. Components are value copies: a changed copy takes
    /// effect only once written back with SetComponent. AddComponent and SetComponent call the
    /// change callbacks registered for the component's type; AddComponent also raises
    /// EntityComponentAdded (as EntityComponentAddedEvent&lt;IEntityComponent&gt;).
    /// </summary>
    public class EntityComponentSystem : BaseSystem, IComponentSystem<IEntityComponent>, IComponentSetterSystem<IEntityComponent>, Branelor.Entities.IEntityQuerySystem<IEntityComponent>
    {
        /// <summary>
        /// Used only to walk children in GetComponent(entity, true).
        /// </summary>
        private ITransformSystem m_transformSystem;
        /// <summary>
        /// The outer key is the component's runtime type from GetType, while reads look up
        /// typeof(T). A component stored through an interface-typed T is therefore found only when
        /// it is read by its concrete type.
        /// </summary>
        private Dictionary<Type, Dictionary<Entity, IEntityComponent>> m_components = new Dictionary<Type, Dictionary<Entity, IEntityComponent>>();
        /// <summary>
        /// Callbacks are wrapped to take IEntityComponent so that one list type serves every
        /// component type. AddOnComponentChanged fills this table and Store runs it.
        /// </summary>
        private Dictionary<Type, List<Action<Entity, IEntityComponent>>> m_onComponentChanged = new Dictionary<Type, List<Action<Entity, IEntityComponent>>>();

        /// <summary>
        /// The transform system gives the children searched by GetComponent(entity, true).
        /// </summary>
        public EntityComponentSystem(ITransformSystem transformSystem)
        {
            m_transformSystem = transformSystem;
        }

        public T GetComponent<T>(Entity entity) where T : IEntityComponent
        {
            // A missing type store and a missing entity both end in default. Use HasComponent to
            // tell an absent component from a default-valued one.
            if (m_components.TryGetValue(typeof(T), out var store) && store.TryGetValue(entity, out var comp))
                return (T)comp;

            return default;
        }

        public T GetComponent<T>(Entity entity, bool includeChildren) where T : IEntityComponent
        {
            // The entity's own component wins. With includeChildren false, this is just the plain
            // lookup, including its default.
            if (HasComponent<T>(entity) || !includeChildren)
                return GetComponent<T>(entity);

            // Children are searched in the order GetChildrenRecursively gives them, and the first
            // holder is returned.
            foreach (var child in m_transformSystem.GetChildrenRecursively(entity))
            {
                if (HasComponent<T>(child))
                    return GetComponent<T>(child);
            }

            return default;
        }

        public IEntityComponent[] GetComponents(Entity entity)
        {
            var comps = new List<IEntityComponent>();
            // Each type store that holds the entity adds one entry, in the outer dictionary's
            // enumeration order.
            foreach (var store in m_components.Values)
            {
                if (store.TryGetValue(entity, out var comp))
                    comps.Add(comp);
            }
            return comps.ToArray();
        }

        public Pair<Entity, T>[] GetEntityComponentPairs<T>() where T : IEntityComponent
        {
            // When no component of T has been stored, the result is an empty array rather than
            // null.
            if (!m_components.TryGetValue(typeof(T), out var store))
                return new Pair<Entity, T>[0];

            // The array is sized from the store's count, so with 3 entries i ends at 3 and every
            // slot is filled.
            var pairs = new Pair<Entity, T>[store.Count];
            int i = 0;
            foreach (var entry in store)
            {
                pairs[i++] = new Pair<Entity, T> { first = entry.Key, second = (T)entry.Value };
            }
            return pairs;
        }

        public bool HasComponent<T>(Entity entity) where T : IEntityComponent
        {
            return m_components.TryGetValue(typeof(T), out var store) && store.ContainsKey(entity);
        }

        public void RemoveComponent<T>(Entity entity) where T : IEntityComponent
        {
            // Removing runs no change callback and dispatches no event. Type stores left empty
            // stay in the table.
            if (m_components.TryGetValue(typeof(T), out var store))
                store.Remove(entity);
        }

        /// <summary>
        /// Removes all of the entity's components.
        /// </summary>
        public void Remove(Entity entity)
        {
            foreach (var store in m_components.Values)
                store.Remove(entity);
        }

        /// <summary>
        /// Stores the component (replacing one of the same type) and returns the stored value.
        /// </summary>
        public T AddComponent<T>(Entity entity, T comp) where T : IEntityComponent
        {
            // Store runs the change callbacks before the event goes out.
            Store(entity, comp);

            // Before Inject, api is null, so the component is stored but no event is raised.
            if (api != null)
            {
                api.eventSystem.DispatchEvent(SimulationEventTypes.EntityComponentAdded, new EntityComponentAddedEvent<IEntityComponent>
                {
                    entity = entity,
                    component = comp
                });
            }

            return comp;
        }

        /// <summary>
        /// Writes the component back, adding it when the entity has none of that type.
        /// </summary>
        public void SetComponent<T>(Entity entity, T comp) where T : IEntityComponent
        {
            // This is the same path as AddComponent without the event, so the callbacks run on
            // every write, even when the value is unchanged.
            Store(entity, comp);
        }

        public void AddOnComponentChanged<T>(OnComponentChanged<T> onComponentChanged) where T : IEntityComponent
        {
            if (!m_onComponentChanged.TryGetValue(typeof(T), out var callbacks))
            {
                callbacks = new List<Action<Entity, IEntityComponent>>();
                m_onComponentChanged.Add(typeof(T), callbacks);
            }
            // The list is keyed by typeof(T) and Store looks callbacks up by runtime type, so they
            // run only for components whose concrete type is T.
            callbacks.Add((entity, comp) => onComponentChanged(entity, (T)comp));
        }

        /// <summary>
        /// Entities having every one of the given component types.
        /// </summary>
        public EntityQuery GetEntitiesWith(params Type[] comps)
        {
            var entities = new List<Entity>();
            // Candidates come from the first type's store. No types, or a first type with no
            // store, gives an empty query. For example, with A on entities 1 and 2 and B on 2,
            // types A and B give [2].
            if (comps.Length > 0 && m_components.TryGetValue(comps[0], out var first))
            {
                foreach (var entity in first.Keys)
                {
                    bool hasAll = true;
                    // The loop stops at the first type the entity lacks.
                    for (int i = 1; i < comps.Length && hasAll; ++i)
                        hasAll = m_components.TryGetValue(comps[i], out var store) && store.ContainsKey(entity);

                    if (hasAll)
                        entities.Add(entity);
                }
            }
            return new EntityQuery { entities = entities.ToArray() };
        }

        /// <summary>
        /// Entities having at least one of the given component types, each listed once.
        /// </summary>
        public EntityQuery GetEntitiesWithAny(params Type[] comps)
        {
            var entities = new List<Entity>();
            var found = new HashSet<Entity>();
            // Types are visited in argument order and the set keeps each entity once. For example,
            // A on 1 and 2 and B on 2 and 3 give 1 and 2, then 3.
            foreach (var type in comps)
            {
                if (!m_components.TryGetValue(type, out var store))
                    continue;

                foreach (var entity in store.Keys)
                {
                    if (found.Add(entity))
                        entities.Add(entity);
                }
            }
            return new EntityQuery { entities = entities.ToArray() };
        }

        private void Store(Entity entity, IEntityComponent comp)
        {
            var type = comp.GetType();
            if (!m_components.TryGetValue(type, out var store))
            {
                store = new Dictionary<Entity, IEntityComponent>();
                m_components.Add(type, store);
            }
            // The indexer replaces any component of the same type the entity already has.
            store[entity] = comp;

            if (m_onComponentChanged.TryGetValue(type, out var callbacks))
            {
                // ToArray snapshots the list, so a callback that registers another callback for
                // this type doesn't break the loop. The new callback first runs on the next write.
                foreach (var callback in callbacks.ToArray())
                    callback(entity, comp);
            }
        }
    }
}

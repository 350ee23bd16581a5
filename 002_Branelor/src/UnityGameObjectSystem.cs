/*
 * Keeps a two-way mapping between Unity GameObjects and Entity values. m_gos maps entity to
 * GameObject, and m_engineInstanceIdtoEntityMap maps instance ID to entity. Every creation path
 * builds or clones a GameObject and passes it to InitHierarchy, which registers the root and its
 * descendants through Add. InitHierarchy then runs two ordered passes: EntityDataMono.Initialize
 * first, then InitializePostHierarchyComplete followed by an EntityCreated event. Init registers
 * the objects already in the scene without running those passes, and DispatchAllEntities runs them
 * later. Destroy dispatches EntityDestroyed and removes child entities from the ECS and both maps
 * before destroying the GameObject, and Update counts down timed destructions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Branelor
{

    public class UnityGameObjectSystem : UnityBaseSystem, IEntitySystem, IEntityConversionSystem
    {
        public override int priority { get; set; } = -48;

        /// <summary>
        /// Holds pending timed destructions. Update decrements each timer by dt and destroys its
        /// entity once the timer reaches zero or below.
        /// </summary>
        private List<DestructionTimer> m_awaitingDestruction = new List<DestructionTimer>();
        public Entity sceneRoot { get; private set; }
        private GameObject m_sceneRoot;

        /// <summary>
        /// Makes MapEngineToEntity run its scene scan only once. Shutdown resets this flag so a
        /// later Init can scan again.
        /// </summary>
        private bool m_hasMappedEntities = false;
        private Dictionary<Entity, GameObject> m_gos = new Dictionary<Entity, GameObject>();
        private Dictionary<int, Entity> m_engineInstanceIdtoEntityMap = new Dictionary<int, Entity>(); //converted from UnityEngine instance id's to entities

        private ITransformSystem transformSystem;
        private UnityResourceLoaderSystem resourceLoaderSystem;

        public UnityGameObjectSystem(ITransformSystem transformSystem, UnityResourceLoaderSystem resourceSystem)
        {
            this.transformSystem = transformSystem;
            this.resourceLoaderSystem = resourceSystem;
        }

        /// <summary>
        /// Only the scene's root GameObjects are passed to InitHierarchy, which registers their
        /// whole hierarchies. With dispatchMessages set to false, no Initialize call or
        /// EntityCreated event happens here; DispatchAllEntities must be called to run those
        /// passes.
        /// </summary>
        public void MapEngineToEntity()
        {
            if (m_hasMappedEntities)
            {
                return;
            }
            m_hasMappedEntities = true;

            GameObject[] gos = GameObjectUtils.GetRootGameObjects();
            foreach (GameObject go in gos)
            {
                InitHierarchy(go, false);
            }
        }

        public override void Init()
        {
            base.Init();
            // Create runs InitHierarchy with dispatching on, so the event system must already be
            // reachable through GetSystem at this point. If the later scene scan includes this new
            // root, Add finds its instance ID already mapped and keeps the entity created here.
            sceneRoot = Create("Branelor");
            m_sceneRoot = GetGameObject(sceneRoot);

            // Sets the static api used by every UnityMonoBehaviour, including their Start fallback
            // that converts a GameObject to its entity.
            UnityMonoBehaviour.Inject(api);
            MapEngineToEntity();
        }

        public void DispatchAllEntities()
        {
            // Each pass enumerates a ToArray snapshot, so callbacks that create entities and add
            // to m_gos do not break the enumeration. Every registered object's Initialize runs
            // before any object's post-hierarchy pass.
            foreach(var e in m_gos.ToArray())
            {
                InitializeEntity(e.Key, e.Value);
            }

            foreach (var e in m_gos.ToArray())
            {
                InitializePostHierarchyComplete(e.Key, e.Value);
            }
        }

        public override void Shutdown()
        {
            base.Shutdown();

            // Only the scene root's hierarchy is destroyed here. Entities outside it are dropped
            // from both maps, but their GameObjects remain in the scene.
            Destroy(sceneRoot);
            sceneRoot = Entity.Null;
            m_sceneRoot = null;
            m_hasMappedEntities = false;
            m_gos.Clear();
            m_engineInstanceIdtoEntityMap.Clear();
        }

        /// <summary>
        /// Creates an empty GameObject with a name
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Entity Create(string name)
        {
            return Create(name, Vector3.zero, Quaternion.identity);
        }

        public Entity Create(string name, Entity parent)
        {
            return Create(name, Vector3.zero, Quaternion.identity, parent);
        }

        public Entity Create(string name, Vector3 position, Quaternion rotation)
        {
            return Create(name, position, rotation, Entity.Null);
        }

        /// <summary>
        /// A parent that cannot be resolved leaves the new object at the scene root, and
        /// GetGameObject logs the error. SetParent keeps world position by default, so
        /// InitTransform then applies position and rotation as world values.
        /// </summary>
        public Entity Create(string name, Vector3 position, Quaternion rotation, Entity parent)
        {
            GameObject go = new GameObject(name);
            if(parent != Entity.Null)
            {
                var parentGo = GetGameObject(parent);
                if(parentGo != null)
                {
                    go.transform.SetParent(parentGo.transform);
                }
            }
            InitTransform(go, name, position, rotation);
            return InitHierarchy(go);
        }

        // adds the game object to the game world if not already there
        private Entity Add(GameObject go)
        {
            // Add is idempotent. An instance ID that is already mapped keeps its first entity, and
            // the lookup passes false so a miss is not logged as an error.
            Entity entity = GetByEngineInstanceID_Internal(go.GetInstanceID(), false);
            if (entity == Entity.Null)
            {
                entity = IDFactory.CreateEntity();
                m_gos.Add(entity, go);
                m_engineInstanceIdtoEntityMap.Add(go.GetInstanceID(), entity);

                // A UnityMonoBehaviour learns its entity here only on first registration. Scripts
                // registered any other way fall back to conversion in their own Start.
                if (go.GetComponent<UnityMonoBehaviour>())
                {
                    go.GetComponent<UnityMonoBehaviour>().SetMyEntity(entity);
                }
            }
            return entity;
        }

        /// <summary>
        /// A key whose GameObject Unity has destroyed compares equal to null. That entry is pruned
        /// from m_gos, and the error is logged for both unknown and destroyed entities. Removing a
        /// missing key is a no-op.
        /// </summary>
        public GameObject GetGameObject(Entity entity)
        {
            GameObject go = null;
            if (m_gos.ContainsKey(entity))
            {
                go = m_gos[entity];
            }

            if (go == null)
            {
                m_gos.Remove(entity);
                Logger.LogErrorFormat("Couldn't find entity {0}", entity.id);
            }
            return go;
        }

        private void InitTransform(GameObject go, string name, Vector3 position, Quaternion rotation)
        {
            go.name = name;
            go.transform.position = position.ToUnityVector3();
            go.transform.rotation = rotation.ToUnityQuaternion();
        }

        private Entity InitHierarchy(GameObject root, bool dispatchMessages = true)
        {
            // The root is registered explicitly, and Add's reuse of existing mappings means a root
            // that also appears in gos still gets one entity. entities[i] lines up with gos[i],
            // which the index-based dispatch loops below rely on.
            GameObject[] gos = GameObjectUtils.GetAllGameObjectsInHierarchyRecursive(root, false);

            Entity sceneRoot = Add(root);
            List<Entity> entities = new List<Entity>();
            foreach(var go in gos)
            {
                entities.Add(Add(go));
            }

            // The root is handled first in each pass. Every Initialize call in the hierarchy
            // finishes before any InitializePostHierarchyComplete call, so post-hierarchy code can
            // rely on its siblings having initialized.
            if(dispatchMessages)
            {
                InitializeEntity(sceneRoot, root);
                for (int i = 0; i < gos.Length; ++i)
                {
                    InitializeEntity(entities[i], gos[i]);
                }

                InitializePostHierarchyComplete(sceneRoot, root);
                for (int i = 0; i < gos.Length; ++i)
                {
                    InitializePostHierarchyComplete(entities[i], gos[i]);
                }
            }
            return sceneRoot;
        }

        private void InitializeEntity(Entity e, GameObject go)
        {
            var comps = go.GetComponents<EntityDataMono>();
            foreach (var comp in comps)
            {
                comp.Initialize(e, ecs, this);
            }
        }

        private void InitializePostHierarchyComplete(Entity e, GameObject go)
        {
            var comps = go.GetComponents<EntityDataMono>();
            foreach (var comp in comps)
            {
                comp.InitializePostHierarchyComplete(e, ecs, this);
            }

            // The event carries the object's world position and rotation as they are after the
            // post-hierarchy callbacks have run.
            DispatchCreation(e, go);
        }

        private void DispatchCreation(Entity e, GameObject go)
        {
            var eventSystem = GetSystem<Events.IEventSystem>();
            eventSystem.DispatchEvent(Events.SimulationEventTypes.EntityCreated, new Events.EntityCreatedEvent()
            {
                entity = e,
                position = go.transform.position.ToVector3(),
                rotation = go.transform.rotation.ToQuaternion()
            });
        }

        public Entity Create<T>(string name, Vector3 position, Quaternion rotation, T component) where T : IEntityComponent
        {
            return Create(name, position, rotation, new T[] { component });
        }

        public Entity Create<T>(string name, Vector3 position, Quaternion rotation, params T[] components) where T : IEntityComponent
        {
            GameObject go = new GameObject(name);
            InitTransform(go, name, position, rotation);
            // The GameObject is registered before its components are added so that
            // ecs.AddComponent has an entity to attach to. InitHierarchy then finds the same
            // instance ID and returns this entity, so the components and the returned entity
            // match.
            Entity sceneRoot = Add(go);

            foreach (var comp in components)
            {
                ecs.AddComponent(sceneRoot, comp);
            }

            return InitHierarchy(go);
        }

        /// <summary>
        /// Forwards to the generic overload with T set to IEntityComponent.
        /// </summary>
        public Entity Create(string name, Vector3 position, Quaternion rotation, params IEntityComponent[] components)
        {
            return Create<IEntityComponent>(name, position, rotation, components);
        }

        /// <summary>
        /// Unity positions the clone in world space even when a parent is given, and it appends
        /// "(Clone)" to the name. Removing that suffix makes Find by the source name work on
        /// instances.
        /// </summary>
        private GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation, Transform parent)
        {

            GameObject go = GameObject.Instantiate(original, position.ToUnityVector3(), rotation.ToUnityQuaternion(), parent);

            //Lets us grab the instantiated prefab name instead of using the source prefab name.
            go.name = go.name.Replace("(Clone)", "");
            // Activated explicitly, so a clone of an inactive template, such as a disabled scene
            // object, starts active.
            go.SetActive(true);
            return go;
        }

        /// <summary>
        /// The clone takes the original's current position and rotation from the transform system.
        /// </summary>
        public Entity Create(Entity original)
        {
            return Create(original, transformSystem.GetPosition(original), transformSystem.GetRotation(original));
        }

        public Entity Create(Entity original, Vector3 position, Quaternion rotation)
        {
            GameObject go = GetGameObject(original);
            if (go == null)
            {
                return Entity.Null;
            }
            // The clone is always created at the scene root, whatever the original's parent is. It
            // gets new instance IDs and therefore new entities.
            GameObject newGo = Instantiate(go, position, rotation, null);
            return InitHierarchy(newGo);
        }

        /// <summary>
        /// Loads and instantiates the game object from the provided path into the scene in the correct place
        /// </summary>
        /// <param name="presetName"></param>
        /// <param name="position"></param>
        /// <param name="rotation"></param>
        /// <returns></returns>
        public Entity CreateFromPreset(string presetName, Vector3 position, Quaternion rotation)
        {
            // A failed load returns Entity.Null without logging anything here.
            GameObject go = resourceLoaderSystem.LoadEntity(presetName);
            if (go == null)
            {
                return Entity.Null;
            }

            GameObject newGo = Instantiate(go, position, rotation, null);
            return InitHierarchy(newGo);
        }


        public Entity CreateFromResource(string resourceName, Vector3 position, Quaternion rotation)
        {
            return CreateFromResource(resourceName, position, rotation, Entity.Null);
        }

        public Entity CreateFromResource(string resourceName, Vector3 position, Quaternion rotation, Entity parent)
        {
            var go = resourceLoaderSystem.LoadResourceFromFile<GameObject>(resourceName);
            if (go == null)
            {
                return Entity.Null;
            }
            // A null or unresolved parent leaves parentGo null, so the instance is created at the
            // scene root.
            Transform parentGo = null;
            if (parent != Entity.Null)
            {
                var newParent = GetGameObject(parent);
                if (newParent != null)
                {
                    parentGo = newParent.transform;
                }
            }
            var newGo = Instantiate(go, position, rotation, parentGo);
            return InitHierarchy(newGo);
        }

        public Entity CreateFromScene(string sceneObjectName, Vector3 position, Quaternion rotation)
        {
            GameObject go = resourceLoaderSystem.LoadEntityFromScene(sceneObjectName);
            if (go == null)
            {
                Logger.LogErrorFormat("CreateFromScene failed. No game object in the scene with name {0}", sceneObjectName);
                return Entity.Null;
            }

            GameObject newGo = Instantiate(go, position, rotation, null);
            return InitHierarchy(newGo);
        }

        /// <summary>
        /// This overload looks the object up through GameObjectUtils instead of the resource
        /// loader. The clone keeps the source object's world pose and is placed under the parent
        /// entity's GameObject.
        /// </summary>
        public Entity CreateFromScene(string sceneObjectName, Entity parent)
        {
            GameObject go = GameObjectUtils.GetSceneObject(sceneObjectName);
            if (go == null)
            {
                return Entity.Null;
            }

            GameObject newGo = Instantiate(go, go.transform.position.ToVector3(), go.transform.rotation.ToQuaternion(), GetGameObject(parent).transform);
            return InitHierarchy(newGo);
        }


        /// <summary>
        /// Linear scan over m_gos. When several objects share a name, the one returned depends on
        /// the dictionary's enumeration order.
        /// </summary>
        public Entity Find(string name)
        {
            Entity entity = Entity.Null;
            foreach (var pair in m_gos)
            {
                if (pair.Value.name == name)
                {
                    entity = pair.Key;
                    break;
                }
            }
            if(entity == Entity.Null)
            {
                Logger.LogErrorFormat("Failed to find entity with name {0}", name);
            }

            return entity;
        }

        public Entity ConvertToEntity(int engineInstanceID)
        {
            return GetByEngineInstanceID_Internal(engineInstanceID, true);
        }

        /// <summary>
        /// Returns Entity.Null for an unmapped ID. logError lets Add probe for a mapping silently.
        /// </summary>
        public Entity GetByEngineInstanceID_Internal(int engineInstanceID, bool logError)
        {
            Entity entity = Entity.Null;
            if(m_engineInstanceIdtoEntityMap.ContainsKey(engineInstanceID))
            {
                entity = m_engineInstanceIdtoEntityMap[engineInstanceID];
            }

            if(logError && entity == Entity.Null)
            {
                Logger.LogErrorFormat("Failed to find entity with name {0}", engineInstanceID);
            }

            return entity;
        }

        /// <summary>
        /// Returns 0 as the not-found value when the entity has no live GameObject.
        /// </summary>
        public int ConvertToEngine(Entity entity)
        {
            int val = 0;
            GameObject go = GetGameObject(entity);
            if (go != null)
            {
                val = go.GetInstanceID();
            }
            return val;
        }

        /// <summary>
        /// Unity's overloaded == makes destroyed objects compare equal to null. Their keys are
        /// collected first because removing from a Dictionary during foreach throws. Only m_gos is
        /// pruned.
        /// </summary>
        private void CleanupGameObjects()
        {
            List<Entity> destroyed = new List<Entity>();

            foreach(var pair in m_gos)
            {
                if(pair.Value == null)
                {
                    destroyed.Add(pair.Key);
                }
            }

            for(int i = 0; i < destroyed.Count; ++i)
            {
                m_gos.Remove(destroyed[i]);
            }
        }

        /// <summary>
        /// Adds the provided game object instance to the conversion database
        /// </summary>
        /// <param name="engineInstanceID"></param>
        public Entity Insert(int engineInstanceID)
        {
            Entity entity = Entity.Null;

            //0 - Cleanup zombie entities
            CleanupGameObjects();
            // Matches by scanning the live GameObjects in m_gos, not through the instance-ID map.
            // An object known only by a stale map entry is therefore treated as new.
            foreach (var pair in m_gos)
            {
                if(pair.Value.GetInstanceID() == engineInstanceID)
                {
                    entity = pair.Key;
                    break;
                }
            }

            if(entity == Entity.Null)
            {
                //Object is missing from our database
                //Scan scene hierarchy to find the new added object in the hiearchy
                GameObject go = null;

                // The true argument searches all Transforms in the scene. The matching GameObject
                // goes to InitHierarchy with dispatching on, which registers its subtree and fires
                // the initialization passes and EntityCreated events.
                Transform[] systemObjects = GameObjectUtils.FindObjectsOfType<Transform>(true);
                for (int i = 0; i < systemObjects.Length; ++i)
                {
                    if(systemObjects[i].gameObject.GetInstanceID() == engineInstanceID)
                    {
                        go = systemObjects[i].gameObject;
                        break;
                    }
                }

                //Add new game objects to the database. This should return the *new* Entity object
                entity = InitHierarchy(go);
            }

            return entity;
        }

        public void SetActive(Entity entity, bool active)
        {
            GameObject go = GetGameObject(entity);
            if (go == null)
            {
                return;
            }
            go.SetActive(active);
        }

        public void Destroy(Entity entity)
        {
            if (entity == Entity.Null)
            {
                return;
            }

            GameObject go = GetGameObject(entity);
            // Each child goes through a fixed order: the event is dispatched first so listeners
            // can still query its components, then its ECS data is removed, then both map entries.
            // The entity's own entries are removed here only if GetChildrenRecursively includes
            // it. Otherwise, m_gos drops it once a lookup or CleanupGameObjects sees the destroyed
            // object.
            Entity[] children = transformSystem.GetChildrenRecursively(entity);
            for (int i = 0; i < children.Length; ++i)
            {
                if (children[i] == Entity.Null)
                {
                    continue;
                }

                GameObject childGo = GetGameObject(children[i]);

                DispatchEvent(Events.SimulationEventTypes.EntityDestroyed, new Events.EntityDestroyedEvent()
                {
                    entity = children[i]
                });

                ecs.Remove(children[i]);
                m_gos.Remove(children[i]);
                m_engineInstanceIdtoEntityMap.Remove(childGo.GetInstanceID());
            }

            // Unity destroys the object and all its descendants at the end of the frame, not
            // immediately.
            GameObject.Destroy(go);
        }

        /// <summary>
        /// The delay is in the same units as the dt given to Update. The entity is only destroyed
        /// when Update runs and the timer has run out.
        /// </summary>
        public void Destroy(Entity entity, float destroyAfterSeconds)
        {
            m_awaitingDestruction.Add(new DestructionTimer
            {
                entity = entity,
                timer = destroyAfterSeconds
            });
        }

        public bool IsActive(Entity entity)
        {
            var go = GetGameObject(entity);
            return go.activeSelf;
        }

        public string GetName(Entity entity)
        {
            var go = GetGameObject(entity);
            return go?.name;
        }

        public void SetName(Entity entity, string name)
        {
            var go = GetGameObject(entity);
            go.name = name;
        }

        public Entity CreateFromPreset(string presetName)
        {
            return CreateFromPreset(presetName, Vector3.zero, Quaternion.identity);
        }

        public Entity CreateFromResource(string resourceName)
        {
            return CreateFromResource(resourceName, Vector3.zero, Quaternion.identity);
        }

        /// <summary>
        /// Shorthand for the origin with identity rotation.
        /// </summary>
        public Entity Create(EntityCreationMethod method, string path)
        {
            return Create(method, path, Vector3.zero, Quaternion.identity);
        }

        /// <summary>
        /// Creates the entity at the origin, then reparents it and applies position and rotation as
        /// local values relative to parent. The other overloads take world values.
        /// </summary>
        public Entity Create(EntityCreationMethod method, string path, Vector3 position, Quaternion rotation, Entity parent)
        {
            Entity entity = Create(method, path, Vector3.zero, Quaternion.identity);
            api.transformSystem.SetParent(entity, parent);
            api.transformSystem.SetLocalPosition(entity, position);
            api.transformSystem.SetLocalRotation(entity, rotation);
            return entity;
        }

        /// <summary>
        /// Chooses the loading path by method. An unrecognised value logs an error and returns
        /// Entity.Null.
        /// </summary>
        public Entity Create(EntityCreationMethod method, string path, Vector3 position, Quaternion rotation)
        {
            Entity entity = Entity.Null;
            switch (method)
            {
                case EntityCreationMethod.Preset:
                    entity = CreateFromPreset(path, position, rotation);
                    break;
                case EntityCreationMethod.Scene:
                    entity = CreateFromScene(path, position, rotation);
                    break;
                case EntityCreationMethod.Resource:
                    entity = CreateFromResource(path, position, rotation);
                    break;
                default:
                    Logger.LogErrorFormat("Unhandled GameObject creation method {0}", method);
                    break;
            }

            return entity;
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            for (int i = 0; i < m_awaitingDestruction.Count; ++i)
            {
                var timer = m_awaitingDestruction[i];
                // DestructionTimer is a struct, so timer is a copy and must be written back to the
                // list below. For example, with a timer of 0.5 and dt of 0.2 each frame, the timer
                // goes 0.3, then 0.1, then -0.1, and the entity is destroyed on the third frame.
                timer.timer -= dt;
                if (timer.timer <= 0.0f)
                {
                    Destroy(timer.entity);
                    // Decrementing i after RemoveAt makes the next iteration check the element
                    // that shifted into this slot.
                    m_awaitingDestruction.RemoveAt(i--);
                }
                else
                {
                    m_awaitingDestruction[i] = timer;
                }
            }
        }

        /// <summary>
        /// Checks only for the key. A destroyed GameObject whose entry has not been pruned yet
        /// still counts as valid.
        /// </summary>
        public bool IsValid(Entity entity)
        {
            bool valid = false;
            if (m_gos.ContainsKey(entity))
            {
                valid = true;
            }
            return valid;
        }

        private struct DestructionTimer
        {
            public Entity entity;
            public float timer;
        }
    }

    [AddComponentMenu("")]
    public class UnityGameObjectSystemBootstrap : SystemBootstrap<UnityGameObjectSystem>, ISystemBootstrap<IEntitySystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;

        public UnityResourceLoaderSystemBootstrap resourceLoaderSystem;

        /// <summary>
        /// The transform system comes from an ISystemBootstrap component on the assigned
        /// GameObject. The resource loader comes from its bootstrap's GetOrCreateSystem. Both are
        /// created with the same accessor and converter.
        /// </summary>
        protected override UnityGameObjectSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityGameObjectSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem), resourceLoaderSystem.GetOrCreateSystem(systemAccessor, conversionSystem));
        }

        IEntitySystem ISystemBootstrap<IEntitySystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

using System;
using System.Linq;
using Branelor.Events;
using BranelorUnity.Examples;
using UnityEngine;

namespace Branelor
{
    /// <summary>
    /// The running half of the scene's entry point: the api that Awake builds (through PelroVik.api), ApiInitialized
    /// once InitApi has returned, the systems' Update and LateUpdate each frame (in LateUpdate, as subclasses own
    /// Update), their OnApplicationQuit on quit, and their Shutdown, in reverse order, when it is destroyed.
    /// </summary>
    public partial class UnityApplicationEntryPoint : IApplicationEntryPoint
    {
        private bool m_apiInitComplete;

        public IApi api { get; protected set; }

        protected EntityComponentSystem ecs => api.entityComponentSystem as EntityComponentSystem;

        protected UnityMonoComponentSystem unityCompSystem => api.systemAccessor.GetSystem<UnityMonoComponentSystem>();

        protected string unityDataPath => Application.dataPath;

        /// <summary>
        /// Registers the system, injects the api into it and initialises it.
        /// </summary>
        protected T AddInjectAndInitSystem<T>(T system) where T : IBaseSystem
        {
            api.systemAccessor.AddSetupAndInitSystem(system);
            return system;
        }

        protected EntityQuery QueryEntities(params Type[] components)
        {
            return ecs.GetEntitiesWith(components);
        }

        protected void SetEngineComponentEnabled<T>(Entity entity, bool enabled) where T : MonoBehaviour
        {
            unityCompSystem.SetEnabled<T>(entity, enabled);
        }

        /// <summary>
        /// The scene's bootstraps by priority: Create on all of them, then Bootstrap on all of them.
        /// </summary>
        public void BoostrapSystemsInit(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            SystemBootstrapBase[] bootstraps = GameObjectUtils.FindObjectsOfType<SystemBootstrapBase>(true).OrderBy(b => b.priority).ToArray();
            foreach (var bootstrap in bootstraps)
            {
                bootstrap.Create(systemAccessor, conversionSystem);
            }
            foreach (var bootstrap in bootstraps)
            {
                bootstrap.Bootstrap(systemAccessor, conversionSystem);
            }
        }

        /// <summary>
        /// Unity calls OnEnable right after Awake, so InitApi has returned by then.
        /// </summary>
        private void OnEnable()
        {
            if (api != null && !m_apiInitComplete)
            {
                m_apiInitComplete = true;
                OnApiInitComplete(api);
            }
        }

        public void OnApiInitComplete(IApi api)
        {
            api.eventSystem.DispatchEvent(SimulationEventTypes.ApiInitialized, new ApiInitializedEvent());
        }

        private void LateUpdate()
        {
            if (api != null)
            {
                UpdateApi(api);
            }
        }

        public void UpdateApi(IApi api)
        {
            float deltaTime = api.simTimeSystem.deltaTime;
            IBaseSystem[] systems = api.systemAccessor.GetAllSystems().ToArray();
            foreach (var system in systems)
            {
                system.Update(deltaTime);
            }
            foreach (var system in systems)
            {
                system.LateUpdate(deltaTime);
            }
        }

        public virtual void OnApplicationQuit()
        {
            if (api != null)
            {
                foreach (var system in api.systemAccessor.GetAllSystems().ToArray())
                {
                    system.OnApplicationQuit();
                }
            }
        }

        public virtual void OnDestroy()
        {
            if (api != null)
            {
                ShutdownApi(api);
            }
        }

        /// <summary>
        /// Shuts the systems down in reverse order and resets the statics, so the next scene builds a new api.
        /// </summary>
        public void ShutdownApi(IApi api)
        {
            foreach (var system in api.systemAccessor.GetAllSystems().Reverse().ToArray())
            {
                system.Shutdown();
            }
            api.systemAccessor.RemoveAllSystems();
            SystemBootstrapBase.injectFunc = null;
            UnityMonoBehaviour.Inject(null);
            PelroVik.api = null;
            PelroVik.unityApp = null;
            this.api = null;
        }
    }
}

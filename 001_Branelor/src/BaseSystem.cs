using System.Collections.Generic;
using Branelor.Events;

namespace Branelor
{
    /// <summary>
    /// Base of the engine systems. The registry gives it its id (SetID) and the api (Inject)
    /// before Init; from then on api and ecs are set. Listeners added through AddEventListener
    /// are removed again on Shutdown. Lower priority values run earlier.
    /// </summary>
    public abstract class BaseSystem : IBaseSystem
    {
        private SystemID m_id = SystemID.Null;
        private List<int> m_listenerIds = new List<int>();

        protected IApi api { get; private set; }

        /// <summary>
        /// The api's component system, with its adding, setting and query calls.
        /// </summary>
        protected EntityComponentSystem ecs { get; private set; }

        public SystemID id => m_id;

        public virtual int priority { get; set; } = (int)SystemPriority.Normal;

        public virtual void Inject(IApi api)
        {
            this.api = api;
            ecs = api.entityComponentSystem as EntityComponentSystem;
        }

        public void SetID(SystemID id)
        {
            m_id = id;
        }

        public virtual void Init()
        {
        }

        public virtual void Shutdown()
        {
            foreach (var listenerId in m_listenerIds)
                api.eventSystem.RemoveListener(listenerId);
            m_listenerIds.Clear();
        }

        public virtual void Update(float dt)
        {
        }

        public virtual void LateUpdate(float dt)
        {
        }

        public virtual void OnApplicationQuit()
        {
        }

        protected string GetEntityName(Entity entity)
        {
            return api.entitySystem.GetName(entity);
        }

        /// <summary>
        /// Adds the listener to the api's event system; it is removed on Shutdown.
        /// </summary>
        protected void AddEventListener<T>(SimulationEventTypes eventType, SimulationEvent<T> cb)
        {
            m_listenerIds.Add(api.eventSystem.AddListener<T>(eventType, cb));
        }

        protected void DispatchEvent<T>(SimulationEventTypes eventType, T eventData)
        {
            api.eventSystem.DispatchEvent<T>(eventType, eventData);
        }
    }
}

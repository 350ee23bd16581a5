/*
 * Base MonoBehaviour that gives derived scripts a shared static IApi, set through Inject, and the
 * entity they belong to. UnityGameObjectSystem.Add supplies the entity at registration. Otherwise,
 * Start converts the GameObject's instance ID once the api exists. OnDestroy clears the entity,
 * and GetEntity then returns Entity.Null.
 */
using UnityEngine;

namespace Branelor
{
    //Provides proper initialization of derived classes.
    [AddComponentMenu("")]
    public class UnityMonoBehaviour : MonoBehaviour
    {
        /// <summary>
        /// Static, so one Inject call changes the api seen by every instance.
        /// </summary>
        protected static IApi m_api;
        public IApi api { get { return m_api; } }

        protected bool isDestroyed { get; private set; }
        public Entity myEntity { get; protected set; }

        public Vector3 position
        {
            get { return api.transformSystem.GetPosition(myEntity); }
            set { api.transformSystem.SetPosition(myEntity, value); }
        }

        protected float deltaTime
        {
            get { return api.simTimeSystem.deltaTime; }
        }

        protected UnityMonoComponentSystem uCompSystem { get { return m_api.systemAccessor.GetSystem<UnityMonoComponentSystem>(); } }


        public static void Inject(IApi api)
        {
            m_api = api;
        }

        public void SetMyEntity(Entity entity)
        {
            myEntity = entity;
        }

        public virtual void Awake()
        {
            isDestroyed = false;
        }

        public virtual void Start()
        {
            // Skipped when Inject has not run yet or when registration already supplied the
            // entity.
            if (api != null && myEntity == Entity.Null)
            {
                myEntity = api.entitySystem.ConvertToEntity(this.gameObject.GetInstanceID());
            }
        }

        public virtual void Update()
        {
        }

        public virtual void LateUpdate()
        {
        }

        public virtual void OnDestroy()
        {
            isDestroyed = true;
            myEntity = Entity.Null;
        }

        public virtual void OnApplicationQuit()
        {
        }

        /// <summary>
        /// Returns Entity.Null once OnDestroy has run.
        /// </summary>
        protected Entity GetEntity()
        {
            if(isDestroyed)
            {
                return Entity.Null;
            }
            return myEntity;
        }
    }
}

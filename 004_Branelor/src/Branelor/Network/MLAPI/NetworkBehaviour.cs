/*
 * Base MLAPI behaviour that links a networked GameObject to a simulation entity. When MLAPI starts
 * the object, NetworkStart finds the application entry point and calls Init, which inserts the
 * GameObject's instance ID as an entity and announces its network ID. DispatchReadiness then
 * announces that the entity has started, including whether it is a player. OnDestroy removes the
 * entity, but does nothing if the entry point or api is already gone. The ecs, unityCompSystem and
 * mlapi properties resolve through api on every access, so they only work after Init.
 */
using UnityEngine;

namespace Branelor.Network.MLAPI
{

    public class NetworkBehaviour : global::MLAPI.NetworkBehaviour
    {
        protected IApi api { get; private set; }
        public Entity entity { get; private set; }
        public EntityComponentSystem ecs => api.entityComponentSystem as EntityComponentSystem;
        public UnityMonoComponentSystem unityCompSystem => api.systemAccessor.GetSystem<UnityMonoComponentSystem>();
        protected MLAPINetworkSystem mlapi => api.systemAccessor.GetSystem<MLAPINetworkSystem>();


        /// <summary>
        /// Looks up the entity already registered for this GameObject, whereas Init inserts a new
        /// one.
        /// </summary>
        protected Entity GetEntity(IApi api)
        {
            return api.entitySystem.ConvertToEntity(gameObject.GetInstanceID());
        }

        /// <summary>
        /// Virtual so subclasses can apply synced state after the base has set api and entity.
        /// </summary>
        public virtual void Init(IApi api)
        {
            this.api = api;
            int instanceID = gameObject.GetInstanceID();
            entity = api.entitySystem.Insert(instanceID);
            api.eventSystem.DispatchEvent(Events.SimulationEventTypes.NetworkIDCreated, new Events.NetworkIDCreatedEvent()
            {
                networkID = NetworkObjectId,
                entity = entity,
                isOwner = IsOwner,
                ownerID = OwnerClientId
            });
        }

        public override void NetworkStart()
        {
            base.NetworkStart();
            Branelor.UnityApplicationEntryPoint entryPoint = GameObject.FindObjectOfType<Branelor.UnityApplicationEntryPoint>();
            Init(entryPoint.api);

            // Must follow Init, because it reads api and entity.
            DispatchReadiness();
        }

        protected void DispatchReadiness()
        {
            bool isPlayer = false;
            // Without a NetworkEntity component the entity is reported as not a player.
            if (api.entityComponentSystem.HasComponent<NetworkEntity>(entity))
            {
                isPlayer = api.entityComponentSystem.GetComponent<NetworkEntity>(entity).isPlayer;
            }
            api.eventSystem.DispatchEvent(Events.SimulationEventTypes.NetworkEntityStarted, new Events.NetworkEntityStartedEvent()
            {
                networkID = NetworkObjectId,
                entity = entity,
                isOwner = IsOwner,
                ownerID = OwnerClientId,
                isPlayer = isPlayer
            });
        }

        private void OnDestroy()
        {
            Branelor.UnityApplicationEntryPoint entryPoint = GameObject.FindObjectOfType<Branelor.UnityApplicationEntryPoint>();
            if (entryPoint == null)
            {
                //Application has already been destroyed
                return;
            }

            // api stays null if the object is destroyed before NetworkStart has run Init.
            if (api == null)
            {
                return;
            }

            // The entity is looked up again by instance ID and destroyed only if one is found.
            Entity entity = api.entitySystem.ConvertToEntity(gameObject.GetInstanceID());
            if (entity != Entity.Null)
            {
                api.entitySystem.Destroy(entity);
            }
        }
    }
}

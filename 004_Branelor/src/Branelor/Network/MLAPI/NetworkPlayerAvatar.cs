/*
 * Carries a player avatar's simulation state in MLAPI network variables and applies it to the
 * local entity. On the spawning side, SetSpawnData fills the variables from a create event, or
 * InitializeSyncVariables reads them from the entity's components. Init, run from NetworkStart,
 * copies the values back into the entity's name, simulation ID, team, role and location ID. Each
 * component is written only if the entity already has it.
 */
using Branelor.Combat;
using Branelor.Movement;
using Branelor.Scenario;
using MLAPI.NetworkVariable;
using UnityEngine;

namespace Branelor.Network.MLAPI
{
    public class NetworkPlayerAvatar : NetworkBehaviour
    {
        /// <summary>
        /// Bit flags that combine, for example WeaponUp | WeaponSafetyOn = 0x03.
        /// </summary>
        [System.Flags]
        public enum AvatarFlags
        {
            None = 0x0,
            WeaponUp = 0x01,
            WeaponSafetyOn = 0x02
        }

        public NetworkVariableString displayName = new NetworkVariableString();
        public NetworkVariableInt simID = new NetworkVariableInt();
        public NetworkVariable<RoleType> role = new NetworkVariable<RoleType>();
        public NetworkVariable<Forces> force = new NetworkVariable<Forces>();
        public NetworkVariable<AvatarFlags> flags = new NetworkVariable<AvatarFlags>();
        public NetworkVariableInt teamID = new NetworkVariableInt();
        public NetworkVariableInt locID = new NetworkVariableInt();

        public void InitializeSyncVariables(IApi api)
        {
            Entity entity = GetEntity(api);
            // One chained assignment sets both the synced display name and the GameObject's name.
            this.name  = displayName.Value = api.entitySystem.GetName(entity);

            ISimulationIDSystem simIdSys = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            simID.Value = simIdSys.GetID(entity).id;

            // Unlike Init, this reads components without HasComponent checks, so the entity needs
            // Team, Role and LocationID here.
            Combat.Team team = api.entityComponentSystem.GetComponent<Combat.Team>(entity);
            force.Value = team.force;
            teamID.Value = team.id;

            Role roleCom = api.entityComponentSystem.GetComponent<Role>(entity);
            role.Value = roleCom.value;

            Movement.LocationID locIDCom = api.entityComponentSystem.GetComponent<Movement.LocationID>(entity);
            locID.Value = locIDCom.value;
        }

        /// <summary>
        /// base.Init runs first, because the steps below use the entity it inserts.
        /// </summary>
        public override void Init(IApi api)
        {
            base.Init(api);

            displayName.Settings.SendTickrate = -1;
            simID.Settings.SendTickrate = -1;
            force.Settings.SendTickrate = -1;
            teamID.Settings.SendTickrate = -1;
            role.Settings.SendTickrate = -1;
            locID.Settings.SendTickrate = -1;

            // An empty name means none was received, so the entity keeps its current name.
            if (!string.IsNullOrEmpty(displayName.Value))
            {
                this.name = displayName.Value;
                api.entitySystem.SetName(entity, displayName.Value);
            }

            ISimulationIDSystem simIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            // A simulation ID of 0 is treated as unset and not applied; the ID system may also be
            // absent.
            if (simIDSystem != null && simID.Value != 0)
            {
                simIDSystem.SetID(entity, new Scenario.SimulationID() { id = simID.Value });
            }

            if(api.entityComponentSystem.HasComponent<Combat.Team>(entity))
            {
                // Team is replaced as a whole, with both id and force taken from the variables.
                ecs.SetComponent(entity, new Combat.Team() { id = teamID.Value, force = force.Value });
            }

            if (api.entityComponentSystem.HasComponent<Role>(entity))
            {
                // Read-modify-write leaves any other Role fields unchanged.
                Role roleCom = ecs.GetComponent<Role>(entity);
                roleCom.value = role.Value;
                ecs.SetComponent<Role>(entity, roleCom);
            }

            if (api.entityComponentSystem.HasComponent<Movement.LocationID>(entity))
            {
                Movement.LocationID locIDCom = ecs.GetComponent<Movement.LocationID>(entity);
                locIDCom.value = locID.Value;
                ecs.SetComponent<Movement.LocationID>(entity, locIDCom);
            }
        }

        /// <summary>
        /// Fills every variable except flags from the create event; the display name comes from the
        /// owning client's record.
        /// </summary>
        public void SetSpawnData(Events.CreateNetworkEntityEvent e)
        {
            role.Value = e.role;
            teamID.Value = e.team.id;
            force.Value = e.team.force;
            simID.Value = e.simID.id;
            this.name = displayName.Value = e.owner.displayName;
            locID.Value = e.locID.value;
        }
    }
}

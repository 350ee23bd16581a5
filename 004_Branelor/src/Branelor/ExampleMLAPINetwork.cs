/*
 * Runs a networked team match on top of the application entry point. After setup it listens for
 * network and menu events and lets the local player pick a team and role. It then asks the network
 * system to spawn a matching player entity. When that entity starts, it gets a weapon, and if the
 * local client owns it, the camera, cursor and HUD go to it. The scene camera cached at setup is
 * restored on disconnect, and roles move between the selection menu and spawned entities.
 */
namespace Branelor
{
    using System;
    using Branelor.Combat;
    using Branelor.Events;
    using Branelor.Gameplay;
    using Branelor.Input;
    using Branelor.Movement;
    using Branelor.Scenario;
    using Branelor.Network;
    using Branelor.UI;

    using UnityEngine;

    /// <summary>
    /// Demonstrates how to create an instance hosted on a local client and connect clients
    /// to the client instance.
    /// </summary>
    public class ExampleMLAPINetwork : UnityApplicationEntryPoint
    {
        /// <summary>
        /// Network entity path used in OnSelectTeamRole when the chosen force is Blufor; every
        /// other force gets the Opfor path below.
        /// </summary>
        public string m_bluforPlayer = "NetworkPlayerRobotBlue";
        public string m_opforPlayer = "NetworkPlayerRobotRed";

        private INetworkSystem network;
        private Entity m_sceneCamera;

        /// <summary>
        /// Simulation ID for the next player spawn request; it starts at 1 and is post-incremented,
        /// so the first request sends 1 and the second sends 2.
        /// </summary>
        private int simID = 1;
        /// <summary>
        /// Display name of the local client, filled on its ClientConnected event and copied into
        /// the owner of each spawn request.
        /// </summary>
        private string clientName = "";

        /// <inheritdoc/>
        public override void InitApi()
        {
            base.InitApi();
            // Stores the network system on api, where the handlers below reach it.
            api.networkSystem = api.systemAccessor.GetSystem<INetworkSystem>();
            // Caches the camera that is main at setup so the disconnect handlers can switch back
            // to it.
            m_sceneCamera = api.cameraSystem.GetMainCamera();

            // Add event listeners
            api.eventSystem.AddListener<NetworkEntityStartedEvent>(SimulationEventTypes.NetworkEntityStarted, OnNetworkEntityStarted);
            api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectClient, OnConnectClient);
            api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
            api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
            api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);
            api.eventSystem.AddListener<SelectTeamRoleEvent>(SimulationEventTypes.SelectTeamRole, OnSelectTeamRole);
            api.eventSystem.AddListener<ClientConnectedEvent>(SimulationEventTypes.ClientConnected, OnClientConnected);
            api.eventSystem.AddListener<ClientDisconnectedEvent>(SimulationEventTypes.ClientDisconnected, OnClientDisconnected);

            // Deactivate the front reference point of every waypoint
            IReferencePointSystem refSys = api.systemAccessor.GetSystem<IReferencePointSystem>();
            // Each entity with a Waypoint component has its Front reference point, looked up
            // anywhere in its hierarchy, deactivated.
            EntityQuery checkpoints = ecs.GetEntitiesWith(new Type[] { typeof(Waypoint) });
            for (int i = 0; i < checkpoints.entities.Length; i++)
            {
                Entity fr = refSys.GetReferencePointInHierarchy(checkpoints.entities[i], ReferencePointType.Front);
                api.entitySystem.SetActive(fr, false);
            }
        }

        /// <summary>
        /// Handles every started network entity that carries an Agent, whether owned locally or by
        /// another client; e.isOwner decides which steps apply.
        /// </summary>
        private void OnNetworkEntityStarted(NetworkEntityStartedEvent e)
        {
            // If the entity is not an agent, just return
            if (!api.entityComponentSystem.HasComponent<Agent>(e.entity))
            {
                return;
            }

            // Enable/disable scripts
            SetEngineComponentEnabled<RigidbodyCharacterController>(e.entity, e.isOwner);

            // Remove the taken role from the team and role selection menu
            if (ecs.HasComponent<Role>(e.entity))
            {
                // The started entity's role is now taken, so it is removed from the selection
                // menu; OnClientDisconnected adds it back.
                Role role = ecs.GetComponent<Role>(e.entity);
                api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().RemoveRole(role.value);
            }

            // Equip the weapon
            IEquipmentSystem equipmentSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
            IReferencePointSystem refSys = api.systemAccessor.GetSystem<IReferencePointSystem>();
            // A weapon found at the Equipment_00 reference point is reused; only when none exists
            // is one created from the Weapon preset and parented to the agent before equipping.
            Entity weapon = refSys.GetReferencePointInHierarchy(e.entity, ReferencePointType.Equipment_00);
            if (weapon == Entity.Null)
            {
                weapon = api.entitySystem.CreateFromPreset("Weapon");
                api.transformSystem.SetParent(weapon, e.entity);
            }
            equipmentSystem.Equip(e.entity, weapon);

            // Activate the proper reference point if the entity is owned by the local player
            Entity thirdPerson = refSys.GetReferencePointInHierarchy(e.entity, ReferencePointType.Third_Person_Behind_Camera);
            // Entities without a third-person camera point skip camera handling.
            if (thirdPerson != Entity.Null)
            {
                if (e.isOwner)
                {
                    // The owner's camera becomes active and main, and the cursor is locked and
                    // hidden for play.
                    api.cameraSystem.ActivateCamera(thirdPerson, true);
                    api.cameraSystem.SetMainCamera(thirdPerson);
                    api.inputSystem.isCursorLocked = true;
                    api.inputSystem.isCursorVisible = false;
                }
                else
                {
                    // The camera point of an entity owned elsewhere is turned off.
                    api.cameraSystem.SetActive(thirdPerson, false);
                }
            }

            // Add the entity to the hud if owned by the local player
            if (e.isOwner && ecs.HasComponent<Agent>(e.entity))
            {
                // The HUD tracks only the locally owned agent.
                api.uiSystem.GetMenu<IHudMenu>().SetTrackedEntity(e.entity);
            }
        }

        private void OnConnectClient(ConnectClientEvent e)
        {
        }

        private void OnStartHost(StartHostEvent e)
        {
        }

        private void OnStartServer(StartServerEvent e)
        {
        }

        private void OnDisconnect(DisconnectEvent e)
        {
            // Leaving the session hides the menu, restores the cached scene camera and resets the
            // roles in the menu.
            ShowTeamRoleSelectionMenu(false);
            api.cameraSystem.ActivateCamera(m_sceneCamera, true);
            api.cameraSystem.SetMainCamera(m_sceneCamera);
            api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().ResetRoles();
        }

        private void OnClientConnected(ClientConnectedEvent e)
        {
            // Only the local client's own connection records its name and opens the team and role
            // menu.
            if (e.isLocalClient)
            {
                clientName = e.client.displayName;
                ShowTeamRoleSelectionMenu(true);
            }
        }

        private void OnClientDisconnected(ClientDisconnectedEvent e)
        {
            if (e.isLocalClient)
            {
                // Only the local client gets the scene camera back, but for any client the role of
                // its entity is returned to the menu.
                api.cameraSystem.ActivateCamera(m_sceneCamera, true);
                api.cameraSystem.SetMainCamera(m_sceneCamera);
            }

            // The client ID finds the entity; a Null result or an entity without Role leaves the
            // menu unchanged.
            Entity disconnectedEntity = api.networkSystem.GetEntityFromNetworkID(e.client.ID);
            if (disconnectedEntity != Entity.Null && ecs.HasComponent<Role>(disconnectedEntity))
            {
                Role role = ecs.GetComponent<Role>(disconnectedEntity);
                api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().AddRole(role.value);
            }
        }

        private void ShowTeamRoleSelectionMenu(bool show)
        {
            api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().Show(show);
        }

        private void OnSelectTeamRole(SelectTeamRoleEvent e)
        {
            IWaypointSettingsSystem waypointSettingsSystem = api.systemAccessor.GetSystem<IWaypointSettingsSystem>();
            // Spawn flags are the team's spawn flag OR-ed with FrontLocation: Blufor gives
            // BluforSpawn | FrontLocation, any other force OpforSpawn | FrontLocation, and the
            // role is passed along with them.
            SpawnLocation spawnLoc = GameplayUtils.GetSpawnLocation((e.team.force == Forces.Blufor ? WaypointSettings.BluforSpawn : WaypointSettings.OpforSpawn) | WaypointSettings.FrontLocation, e.role, waypointSettingsSystem, ecs, api.transformSystem);
            string playerPath = e.team.force == Forces.Blufor ? m_bluforPlayer : m_opforPlayer;
            // Requests the player entity; weapon, camera and HUD setup happen in
            // OnNetworkEntityStarted when the entity starts.
            api.networkSystem.Create(new CreateNetworkEntityEvent
            {
                networkEntityPath = playerPath,
                position = spawnLoc.position,
                rotation = spawnLoc.rotation,
                team = e.team,
                role = e.role,
                owner = new NetworkClient
                {
                    ID = api.networkSystem.GetLocalClientID(),
                    displayName = clientName,
                },
                simID = new SimulationID
                {
                    id = simID++,
                },
                locID = new LocationID
                {
                    value = spawnLoc.locID,
                },
            });

            // The menu is hidden once the request is sent.
            ShowTeamRoleSelectionMenu(false);
        }

        /// <inheritdoc/>
        public override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}

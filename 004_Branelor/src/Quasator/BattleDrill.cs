/*
 * Runs a networked combat drill scene and reports it to an external LORVAFEN tool. InitApi wires
 * engine systems, applies command-line overrides, routes socket data through the LORVAFEN
 * dispatcher, subscribes event and trigger handlers, and then resets agents to their spawn
 * waypoints. Starting the scene sends AI Blufor along a formation path. When Blufor enters an
 * ambush or shift-fire trigger, the lead team pauses, the trail team and Opfor move to cover, and
 * Opfor start searching for targets. Network events spawn player avatars by team and role and
 * restore state on disconnect. Each frame Update polls debug keys, sends timed health updates and
 * decays Opfor suppression, reading the agent arrays that InitApi, ResetSimulation and
 * OnNetworkEntityStarted fill.
 */
using Branelor;
using Branelor.Combat;
using Branelor.Events;
using Branelor.UI;
using Branelor.Movement;
using Branelor.Math;
using Branelor.Scenario;
using Branelor.Speech;

using System;
using System.Collections;
using Branelor.AI;
using Branelor.Audio;
using Branelor.Rendering;
using Branelor.Network;
using Branelor.Network.MLAPI;
using Branelor.Lorvafen;
using Branelor.Physics;
using Branelor.XR;
using Branelor.Input;
using Branelor.Gameplay;
using TMPro;
using System.Collections.Generic;
using Vector3 = Branelor.Vector3;
using NetworkClient = Branelor.Network.NetworkClient;
using Quaternion = Branelor.Quaternion;
using LocationID = Branelor.Movement.LocationID;
using SimulationID = Branelor.Scenario.SimulationID;

namespace Quasator {
/// <summary>
/// InitApi must run before Update, because opforAgents is assigned only there and Update passes it
/// to DecaySuppression every frame. allAgents and bluforPath are also first filled during InitApi.
/// </summary>
public class BattleDrill : UnityApplicationEntryPoint {
  /// <summary>
  /// Base simulation ID for human players. OnSelectTeamRole adds the role's integer value, so a
  /// role whose value is 3 spawns with ID 103.
  /// </summary>
  public const int HumanPlayerSimIDStart = 100;
  /// <summary>
  /// Added to a player's simulation ID to number that player's items that have no ID yet. Item i of
  /// player 103 gets 103 + 300 + i, so the first item gets 403 and the second gets 404.
  /// </summary>
  public const int HumanPlayerWeaponSimIDOffset = 300;

  public int m_socketBufferSize = 2048;
  /// <summary>
  /// Copied into api.networkSystem.maxPlayers once in InitApi. Changing this field afterwards does
  /// not reach the network system through this class.
  /// </summary>
  public int m_maxPlayers = 5;
  /// <summary>
  /// Seconds between batches sent by SendAgentUpdates. The timer sums simulation delta time, so a
  /// value of 1 with 0.02 s frames sends about once every 50 frames.
  /// </summary>
  public float m_lorvafenPositionSendUpdateInterval = 1f;

  /// <summary>
  /// Port the LORVAFEN TCP socket listens on in OnStartHost and OnStartServer. The "tmtport"
  /// command-line argument replaces it in InitApi.
  /// </summary>
  public int lorvafenPort = 11000;
  /// <summary>
  /// Port for the dispatcher's RPC server, started alongside the socket listener. The "grpcport"
  /// argument overrides it.
  /// </summary>
  public int m_grpcPort = 5001;

  /// <summary>
  /// GetPlayerNetworkPrefab picks one of these four names by team force and by whether an XR device
  /// is connected.
  /// </summary>
  public string m_networkPlayerBluforPrefab = "NetworkPlayerBlufor";
  public string m_networkPlayerBluforVRPrefab = "NetworkPlayerBluforVR";
  public string m_networkPlayerOpforPrefab = "NetworkPlayerOpfor";
  public string m_networkPlayerOpforVRPrefab = "NetworkPlayerOpforVR";

  /// <summary>
  /// InitApi reads these scene objects' positions once into bluforPath. Their order is the order of
  /// the movement legs that BeginSimulation issues.
  /// </summary>
  public WaypointBootstrap[] m_bluforPath;

  public bool m_useNetworkLogger = false;

  public UnityEngine.AudioClip m_ambushStartedClip = null;
  public UnityEngine.AudioClip m_shiftFireClip = null;

  /// <summary>
  /// Only the rotation sequence of this coordinate system is changed here, from the
  /// "lorvafen_rotseq_output" argument.
  /// </summary>
  public CoordinateSystem m_lorvafenGcs;

  /// <summary>
  /// When the local player spawns with a camera, this menu entity's LookAtTarget is pointed at that
  /// camera.
  /// </summary>
  public EntityNameTag3DMenu m_nameTagMenu;

  /// <summary>
  /// When set, ResetSimulation gives each Opfor agent a distinct spawn waypoint chosen at random.
  /// Each pick removes a waypoint from the pool, so there must be at least as many Opfor/AI spawn
  /// waypoints as Opfor agents.
  /// </summary>
  public bool m_randomizeOpforSpawns = false;

  private INetworkSystem          network         = default;
  private IWaypointSettingsSystem m_wpSystem      = default;
  private IPositionCalculationSystem m_posCalcSystem = default;

  private ProtobufLorvafenMessageDispatcherSystem m_lorvafenMessageDispatcherSystem = default;
  private ISocketSystem                      m_lorvafenSocket                  = default;

  private ISuppressionSystem          suppressionSystem = default;
  private IPopUpMessageSystem         popUpMessageSystem = default;
  private IHealthSystem               healthSystem = default;
  private IXRSettingsSystem           xrSettings = default;
  private IRenderPipelineSystem       urp = default;
  private IEntityDataDisplaySystem    playerNameTagDisplaySystem = default;

  /// <summary>
  /// One-shot guards for the two trigger zones. The first Blufor entry sets each guard and only
  /// ResetSimulation clears it, so each zone reacts once per run.
  /// </summary>
  private bool             m_ambushStarted            = false;
  private bool             m_enteredCallShiftFire     = false;
  /// <summary>
  /// Set when the local player picks a role, so OnClientConnected does not show the role menu
  /// again. Cleared on disconnect.
  /// </summary>
  private bool             m_spawned                  = false;
  /// <summary>
  /// Current name-tag state. ShowPlayerNames returns early when asked for the same state, and
  /// OnNetworkEntityStarted shows tags on newly started agents while this is true.
  /// </summary>
  private bool             m_showPlayerNames          = false;

  /// <summary>
  /// World positions of m_bluforPath, one per movement leg.
  /// </summary>
  private Vector3[]        bluforPath;

  /// <summary>
  /// Agents with Health, used for both LORVAFEN health updates and identity polls. It is refreshed
  /// on every reset and whenever a network agent starts, so joining players are included.
  /// </summary>
  private Entity[]         allAgents;
  /// <summary>
  /// Queried once in InitApi, so suppression decay covers only the Opfor agents that exist at
  /// startup.
  /// </summary>
  private Entity[]         opforAgents;

  /// <summary>
  /// Accumulates simulation time until it reaches m_lorvafenPositionSendUpdateInterval.
  /// </summary>
  private float            m_lorvafenUpdateTimer    = 0f;

  /// <summary>
  /// The camera that disconnect handlers switch back to after the player avatar's camera goes away.
  /// </summary>
  private Entity           m_sceneCamera;
  private Entity           m_menusRoot;

  private NetworkClient    myClient;
  private Entity           myNetworkAvatar = Entity.Null;

  /// <summary>
  /// Step order matters here. Systems and command-line overrides are set first. The dispatcher
  /// chain and event listeners are subscribed before ResetSimulation runs and before
  /// CheckForServerStart can dispatch StartServer or StartHost a second later.
  /// </summary>
  public override void InitApi() {
    base.InitApi();

      m_sceneCamera                          = api.cameraSystem.GetMainCamera();
      api.networkSystem                      = api.systemAccessor.GetSystem<INetworkSystem>();
      api.networkSystem.maxPlayers           = m_maxPlayers;

      // BD Needs this because it can switch it's action mode
      ((MLAPINetworkSystem)api.networkSystem).InitializeSyncVariables();

      // Overrides the listen port before CheckForServerStart reads serverListenPort for the
      // StartServer or StartHost event.
      if(api.applicationSystem.IsCommandLineArgCached("gameport")) {
        api.networkSystem.serverListenPort =
          api.applicationSystem.GetCommandLineArgValue<int>("gameport");

        Logger.LogFormat("Command line arg {0} port set to {1}", "gameport", api.networkSystem.serverListenPort);
      }

      m_menusRoot                            = api.entitySystem.Find("Menus");

      urp                                    = api.systemAccessor.GetSystem<UnityURPSystem>();

      m_wpSystem                             = api.systemAccessor.GetSystem<IWaypointSettingsSystem>();
      // The formation calculator is created here rather than looked up. BeginSimulation uses it to
      // turn each path point into one position per agent.
      m_posCalcSystem                        = AddInjectAndInitSystem<MaintainFormationCalculationSystem>(new MaintainFormationCalculationSystem());

      var entityNameTagDisplayMenu           = api.uiSystem.GetMenu<IEntityDataDisplayMenu>();
      // Name tags are shown through this display system at the UI_00 reference point.
      // ShowPlayerNames drives it, and both disconnect handlers clear it.
      playerNameTagDisplaySystem             = AddInjectAndInitSystem<EntityDataMenuDisplaySystem>(new EntityDataMenuDisplaySystem(entityNameTagDisplayMenu, ReferencePointType.UI_00));

      xrSettings                             = api.systemAccessor.GetSystem<IXRSettingsSystem>();

      AddInjectAndInitSystem<Rendering.EPOutlineHighlightSystem>(new Rendering.EPOutlineHighlightSystem());

      suppressionSystem                      = api.systemAccessor.GetSystem<ISuppressionSystem>();

      IGameplayLogicEventListenerSystem glelSystem = api.systemAccessor.GetSystem<IGameplayLogicEventListenerSystem>();
      // Preset names handed to the gameplay listener for effects when a shot hits an agent or the
      // ground.
      glelSystem.agentHitEffect              = "BloodSplatter";
      glelSystem.groundHitEffect             = "BulletImpact";
      healthSystem                           = api.systemAccessor.GetSystem<IHealthSystem>();

      // Only these two simulation event types are registered with the listener cache.
      AddInjectAndInitSystem<SpecificEventListenerCacheSystem>(new SpecificEventListenerCacheSystem(new[] { SimulationEventTypes.AttackResultCalculated, SimulationEventTypes.SuppressiveAttack }));

      // Analysis results come back through OnSpeechAnalysisResultCalculated, which forwards them
      // to the server.
      AddInjectAndInitSystem<ASASpeechAnalyzer>(new ASASpeechAnalyzer(
        api.systemAccessor.GetSystem<IWebRequestSystem>(),
        1f,
        OnSpeechAnalysisResultCalculated
      ));
      AddInjectAndInitSystem<QuasatorSpeechCommandSystem>(new QuasatorSpeechCommandSystem());

      popUpMessageSystem                     = AddInjectAndInitSystem<ToastPopUpMessageSystem>(new ToastPopUpMessageSystem());
      // The toast menu starts hidden.
      api.uiSystem.GetMenu<ToastMenu>().SetActive(false);

      // Fetched as the concrete async TCP system but used through the socket interface.
      m_lorvafenSocket   = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();

      if(api.applicationSystem.IsCommandLineArgCached("tmtport")) {
        lorvafenPort = api.applicationSystem.GetCommandLineArgValue<int>("tmtport");
        Logger.LogFormat("Command line arg {0} set to {1}", "tmtport", lorvafenPort);
      }

      if(api.applicationSystem.IsCommandLineArgCached("grpcport")) {
        m_grpcPort = api.applicationSystem.GetCommandLineArgValue<int>("grpcport");
        Logger.LogFormat("Command line arg {0} set to {1}", "grpcport", m_grpcPort);
      }

      // The argument text is parsed into a RotationSequence and replaces the one set on
      // m_lorvafenGcs.
      if(api.applicationSystem.IsCommandLineArgCached("lorvafen_rotseq_output")) {
        m_lorvafenGcs.rotSeq = EnumUtils.ParseEnum<RotationSequence>(
          api.applicationSystem.GetCommandLineArgValue<string>("lorvafen_rotseq_output")
        );
      }

      // Received socket bytes go to the dispatcher, which decodes them and calls
      // OnReceivedLorvafenMessage with each message.
      m_lorvafenMessageDispatcherSystem = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
      m_lorvafenSocket.AddOnSocketReceivedData(m_lorvafenMessageDispatcherSystem.OnSocketReceivedData);
      m_lorvafenMessageDispatcherSystem.AddOnReceiveLorvafenMessage(OnReceivedLorvafenMessage);
      // The dispatcher is given the Unity quaternion-to-Euler conversion for orientation data.
      m_lorvafenMessageDispatcherSystem.m_customQuatToEulerConversionFunc += UnityMath.UnityQuatToEuler;

      api.eventSystem.AddListener<NetworkEntityStartedEvent>(SimulationEventTypes.NetworkEntityStarted, OnNetworkEntityStarted);
      api.eventSystem.AddListener<ConnectClientEvent>       (SimulationEventTypes.ConnectClient,        OnConnectClient);
      api.eventSystem.AddListener<StartHostEvent>           (SimulationEventTypes.StartHost,            OnStartHost);
      api.eventSystem.AddListener<StartServerEvent>         (SimulationEventTypes.StartServer,          OnStartServer);
      api.eventSystem.AddListener<DisconnectEvent>          (SimulationEventTypes.Disconnect,           OnDisconnect);
      api.eventSystem.AddListener<SelectTeamRoleEvent>      (SimulationEventTypes.SelectTeamRole,       OnSelectTeamRole);
      api.eventSystem.AddListener<ClientConnectedEvent>     (SimulationEventTypes.ClientConnected,      OnClientConnected);
      api.eventSystem.AddListener<ClientDisconnectedEvent>  (SimulationEventTypes.ClientDisconnected,   OnClientDisconnected);

      api.eventSystem.AddListener<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState, OnSetSimulationControlState);

      api.eventSystem.AddListener<SuppressionModifiedEvent> (SimulationEventTypes.SuppressionModified,  OnSuppressionModified);
      api.eventSystem.AddListener<SuppressionThresholdCrossedEvent> (SimulationEventTypes.SuppressionThresholdCrossed,     OnSuppressionThresholdCrossed);

      api.eventSystem.AddListener<HealthModifiedEvent>      (SimulationEventTypes.HealthModified,       OnHealthModified);

      api.eventSystem.AddListener<WeaponReloadStartedEvent> (SimulationEventTypes.WeaponReloadStarted,  OnWeaponReloadStarted);


      api.eventSystem.AddListener<ResetSceneEvent>          (SimulationEventTypes.ResetScene,           OnResetScene);
      api.eventSystem.AddListener<StartSceneEvent>          (SimulationEventTypes.StartScene,           OnStartScene);

      // Each waypoint with the Ambush setting becomes a trigger. Every such trigger calls
      // OnEnterAmbushZone, which is guarded by m_ambushStarted.
      Entity[] ambushTriggers = m_wpSystem.GetWaypoints(WaypointSettings.Ambush);
      for(int i = 0; i < ambushTriggers.Length; ++i) {
        api.rigidBodySystem.AddCollisionListener(ambushTriggers[i], PhysicsInteraction.TriggerEnter, OnEnterAmbushZone);
      }

      Entity[] callShiftTriggers = m_wpSystem.GetWaypoints(WaypointSettings.CallShiftFireTrigger);
      for(int i = 0; i < callShiftTriggers.Length; ++i) {
        api.rigidBodySystem.AddCollisionListener(callShiftTriggers[i], PhysicsInteraction.TriggerEnter, OnEnterCallShiftFireZone);
      }

      // Convert the bootstrap objects to entities and keep only their positions. Moving these
      // objects later does not change the path.
      bluforPath = new Vector3 [m_bluforPath.Length];
      for(int i = 0; i < m_bluforPath.Length; ++i) {
        Entity path = api.entitySystem.ConvertToEntity(m_bluforPath[i].gameObject.GetInstanceID());
        bluforPath[i] = api.transformSystem.GetPosition(path);
      }

      // Every AI-controlled agent gets a weapon here, Blufor as well as Opfor. AddWeaponToAgent
      // reuses a weapon already placed under the agent.
      Entity [] opforEntities = QueryEntities(typeof(Agent), typeof(AIControlled)).entities;
      for(int i = 0; i < opforEntities.Length; ++i) {
        Entity agent = opforEntities[i];
        AddWeaponToAgent(agent, "Weapon");
      }

      // DecaySuppression reads both Suppression and Health, so only Opfor agents that have both
      // components are included.
      opforAgents = QueryEntities(typeof(Opfor), typeof(Agent), typeof(AIControlled), typeof(Suppression), typeof(Health)).entities;
      
      // Runs after weapons are added, so ResetAllAmmo covers the weapons just equipped.
      ResetSimulation();

      // hide waypoint visuals
      var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
      var waypoints = ecs.GetEntitiesWith(typeof(Waypoint));
      for(int i = 0; i < waypoints.entities.Length; ++i) {
        Entity visual = refSystem.GetReferencePointInHierarchy(waypoints.entities[i], ReferencePointType.Renderer);
        api.entitySystem.SetActive(visual, false);
      }

      // Delayed start lets the network system finish setting up before an automatic server or host
      // start.
      StartCoroutine(CheckForServerStart());
		}

    /// <summary>
    /// Waits one second, then acts on the "startserver" argument. Only the values "server" and
    /// "host" dispatch an event; any other value is just logged. The configured listen port and the
    /// server name and password arguments are passed along with the event.
    /// </summary>
    private IEnumerator CheckForServerStart() {
      yield return new UnityEngine.WaitForSeconds(1f);

      if(api.applicationSystem.IsCommandLineArgCached("startserver")) {
        string startMode = api.applicationSystem.GetCommandLineArgValue<string>("startserver");
        string serverName = api.applicationSystem.GetCommandLineArgValue<string>("servername");
        string serverPassword = api.applicationSystem.GetCommandLineArgValue<string>("serverpassword");
        Logger.LogFormat("Command line arg {0} port set to {1}", "startserver", startMode);

        if(startMode == "server") {
          api.eventSystem.DispatchEvent<StartServerEvent>(SimulationEventTypes.StartServer, new StartServerEvent {
            port = api.networkSystem.serverListenPort,
            serverName = serverName,
            password = serverPassword,
          });
        }
        else if(startMode == "host") {
          api.eventSystem.DispatchEvent<StartHostEvent>(SimulationEventTypes.StartHost, new StartHostEvent {
            port = api.networkSystem.serverListenPort,
            serverName = serverName,
            password = serverPassword,
          });
        }
      }
    }

    /// <summary>
    /// Hosts and servers raise SpeechAnalyzed locally with the avatar entity as speaker. Clients
    /// send the result to the server by RPC, naming the speaker by simulation ID.
    /// </summary>
    protected virtual void OnSpeechAnalysisResultCalculated(Branelor.Speech.SpeechAnalysisResult result) {
      if(myNetworkAvatar == Entity.Null) {
        return;
      }

      Logger.Log("OnSpeechAnalysisResultCalculated: " + result.text);

      if(api.networkSystem.IsHost() || api.networkSystem.IsServer()) {
        api.eventSystem.DispatchEvent<Branelor.Lorvafen.SpeechAnalyzedEvent>(SimulationEventTypes.SpeechAnalyzed, new Branelor.Lorvafen.SpeechAnalyzedEvent {
            result = result,
            speaker = myNetworkAvatar,
            });
      }
      else {
        var msg = new Branelor.Network.MLAPI.SpeechAnalysisResult();

        // The speaker is sent as its simulation ID, which is looked up from the local avatar.
        msg.speakerSimulationID = api.systemAccessor.GetSystem<Branelor.Scenario.ISimulationIDSystem>().GetID(myNetworkAvatar).id;
        msg.data = result;

        api.systemAccessor.GetSystem<MLAPINetworkSystem>().m_clientToServer.SendSpeechAnalysisServerRpc(msg);
      }
    }

    /// <summary>
    /// Reached through the network ResetScene call in OnSetSimulationControlState.
    /// </summary>
    private void OnResetScene(ResetSceneEvent e) {
      ResetSimulation();
    }

    /// <summary>
    /// BeginSimulation calls ResetSimulation itself, so a start also restores positions, health and
    /// ammo.
    /// </summary>
    private void OnStartScene(StartSceneEvent e) {
      BeginSimulation();
    }

    /// <summary>
    /// Handles only malfunction start and end messages and ignores other types. When a message
    /// names no weapon, the Weapon item equipped on the firing entity is used. A start passes true
    /// with float.MaxValue, and an end passes false with 0.
    /// </summary>
    protected virtual void OnReceivedLorvafenMessage(ILorvafenMessage msg) {
      if(msg.eventType == EventType.WeaponMalfunction) {
        var malfunctionMsg = (WeaponMalfunctionMessage)msg;
        if(malfunctionMsg.weapon == Entity.Null) {
          var equipSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
          malfunctionMsg.weapon = equipSystem.GetItem<Branelor.Combat.Weapon>(malfunctionMsg.firingEntity);
        }
        api.networkSystem.MalfunctionEquipment(malfunctionMsg.weapon, true, float.MaxValue);
      }
      else if(msg.eventType == EventType.WeaponMalfunctionEnd) {
        var malfunctionMsg = (WeaponMalfunctionMessage)msg;
        if(malfunctionMsg.weapon == Entity.Null) {
          var equipSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
          malfunctionMsg.weapon = equipSystem.GetItem<Branelor.Combat.Weapon>(malfunctionMsg.firingEntity);
        }
        api.networkSystem.MalfunctionEquipment(malfunctionMsg.weapon, false, 0);
      }
    }

    /// <summary>
    /// Plays the reload trigger on the reloader's animator reference point, and does nothing if the
    /// reloader has none.
    /// </summary>
    protected virtual void OnWeaponReloadStarted(WeaponReloadStartedEvent e) {
      var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
      Entity avatar = refSystem.GetReferencePointInHierarchy(e.reloader, ReferencePointType.Animator);

      if (avatar != Entity.Null) {
        api.animSystem.ActivateTrigger(avatar, "isReloading");
      }
    }

    /// <summary>
    /// At zero health or below, the entity stops navigating, plays its death trigger and has its
    /// collider disabled. A locally owned human also loses movement input. ResetSimulation
    /// re-enables both the collider and the movement.
    /// </summary>
    protected virtual void OnHealthModified(HealthModifiedEvent e) {
      Logger.LogFormat("Entity Hit {0} -- Health {1}", api.entitySystem.GetName(e.entity), e.curr.current);

      // died
      if (e.curr.current <= 0) {
        var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
        Entity avatar = refSystem.GetReferencePointInHierarchy(e.entity, ReferencePointType.Animator);
        api.navSystem.Stop(e.entity);

        if (avatar != Entity.Null) {
          api.animSystem.ActivateTrigger(avatar, "isDead");
        }

        var collisionEntity = refSystem.GetReferencePointInHierarchy(e.entity, ReferencePointType.Collider);
        if (collisionEntity != Entity.Null) {
          api.rigidBodySystem.SetColliderEnabled(collisionEntity, false);
        }

        // Disable input
        if (ecs.HasComponent<Human>(e.entity) && api.networkSystem.IsMine(e.entity)) {
          SetEngineComponentEnabled<SimpleMovement>(e.entity, false);
        }
      }
    }

    protected virtual void OnSuppressionModified(SuppressionModifiedEvent e) {
    }

    /// <summary>
    /// Runs only on the host or server, and only for living Opfor agents. Crossing above the
    /// threshold sends the agent to the nearest Flank waypoint; dropping below sends it to the
    /// nearest Cover waypoint.
    /// </summary>
    protected virtual void OnSuppressionThresholdCrossed(SuppressionThresholdCrossedEvent e) {
      if (api.networkSystem.IsClient()) {
        return;
      }

      if (!api.entityComponentSystem.HasComponent<Opfor>(e.entity)) {
        return;
      }

      if (healthSystem.IsDead(e.entity)) {
        return;
      }

      Logger.LogWarning("OnSuppressionThresholdCrossed: " + e.overThreshold.ToString());

      WaypointSettings nearestWaypointType = e.overThreshold ? WaypointSettings.Flank : WaypointSettings.Cover;

      Vector3 agentPosition = api.transformSystem.GetPosition(e.entity);
      // With an infinite range, this check only confirms that at least one waypoint of the type
      // exists before GetNearestLocation is called.
      bool nearestWPIsValid = m_wpSystem.IsInRange(nearestWaypointType, agentPosition, float.PositiveInfinity);

      if (!nearestWPIsValid) {
        return;
      }

      var nearestWP = m_wpSystem.GetNearestLocation(nearestWaypointType, agentPosition);
      api.navSystem.Move(e.entity, nearestWP.first);      
    }

    /// <summary>
    /// Puts the drill back to its starting state. It clears the zone guards, places Opfor and
    /// Blufor at waypoints by LocationID, removes Opfor targeting, restores colliders, idle
    /// animation and local movement, stops AI Blufor, and resets health, suppression and ammo.
    /// </summary>
    protected virtual void ResetSimulation() {
      m_ambushStarted = false;
      m_enteredCallShiftFire = false;

      // Opfor agents draw from waypoints marked with either the OpforSpawn or the AISpawn flag.
      var opforSpawns = new List<Entity>(m_wpSystem.GetWaypoints(WaypointSettings.OpforSpawn | WaypointSettings.AISpawn));
      var opforQuery = QueryEntities(typeof(Opfor), typeof(Agent), typeof(AIControlled), typeof(LocationID));
      var chosenSpawns = new List<Entity>();

      if (m_randomizeOpforSpawns) {
        foreach (var agent in opforQuery.entities) {
          // Each chosen spawn is removed from the pool, so two agents never share one. With 3
          // spawns and 2 agents, the second pick is made from the 2 that remain.
          int spawnIdx = Branelor.Random.Range(0, opforSpawns.Count);
          Entity spawn = opforSpawns[spawnIdx];
          opforSpawns.RemoveAt(spawnIdx);
          chosenSpawns.Add(spawn);

          var spawnLocationId = ecs.GetComponent<LocationID>(spawn);
          var agentLocationId = ecs.GetComponent<LocationID>(agent);
          // Copying the spawn's LocationID onto the agent lets ResetPositions match the agent to
          // its chosen spawn.
          agentLocationId.value = spawnLocationId.value;
          ecs.SetComponent(agent, agentLocationId);
        }
      }

      // Without randomizing, chosenSpawns is empty, so this call finds no match and leaves Opfor
      // agents where they are.
      ResetPositions(opforQuery.entities, chosenSpawns.ToArray(), true);

      for(int i = 0; i < opforQuery.entities.Length; ++i) {
        var agent = opforQuery.entities[i];
        // Removing these components ends Opfor targeting until OnEnterAmbushZone adds them again.
        ecs.RemoveComponent<TargetSearcher>(agent);
        ecs.RemoveComponent<SingleTarget>(agent);
      }

      Entity[] bluforWaypoints = QueryEntities(typeof(Blufor), typeof(Waypoint), typeof(LocationID)).entities;
      Entity[] bluforAgents = QueryEntities(typeof(Blufor), typeof(Agent), typeof(LocationID)).entities;

      ResetPositions(bluforAgents, bluforWaypoints, false);

      // Refreshed here so the LORVAFEN updates use the current set of agents with Health.
      allAgents = QueryEntities(typeof(Agent), typeof(Health)).entities;

      var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();

      var agents = QueryEntities(typeof(Agent)).entities;
      for(int i = 0; i < agents.Length; i++) {
        var agent = agents[i];

        var collisionEntity = refSystem.GetReferencePointInHierarchy(agent, ReferencePointType.Collider);
        if (collisionEntity != Entity.Null) {
          api.rigidBodySystem.SetColliderEnabled(collisionEntity, true);
        }

        var skeleton = refSystem.GetReferencePointInHierarchy(agent, ReferencePointType.Animator);

        // Undoes death and walking poses: IdleAiming plays and VerticalInput returns to 0, which
        // BeginSimulation sets to 1.
        api.animSystem.Play(skeleton, "IdleAiming");
        api.animSystem.SetParameter(skeleton, "VerticalInput", 0);

        // Movement is re-enabled only for humans owned by this peer, matching what
        // OnHealthModified disabled on death.
        if (ecs.HasComponent<Human>(agent) && api.networkSystem.IsMine(agent)) {
          SetEngineComponentEnabled<SimpleMovement>(agent, true);
        }
      }

      var aiControlledAgents = QueryEntities(typeof(Blufor), typeof(Agent), typeof(AIControlled), typeof(LocationID)).entities;
      for(int i = 0; i < aiControlledAgents.Length; ++i) {
        var agent = aiControlledAgents[i];
        // Stops AI Blufor paths that BeginSimulation started earlier.
        api.navSystem.Stop(agent);
      }

      api.systemAccessor.GetSystem<IHealthSystem>().ResetAllEntityHealth();
      api.systemAccessor.GetSystem<ISuppressionSystem>().ResetAllSuppression();
      api.systemAccessor.GetSystem<IWeaponActionSystem>().ResetAllAmmo();
    }

    /// <summary>
    /// positions holds one array per path leg, indexed by agent. The loop below turns this into one
    /// path per agent. For 3 legs and 4 agents, agent 2 gets positions[0][2], positions[1][2] and
    /// positions[2][2]. Each Calculate result must have at least as many entries as there are
    /// agents.
    /// </summary>
    protected virtual void BeginSimulation() {
      // Stop any current action
      ResetSimulation();
      
      // Order Blufor to move
      var bluforAgents = QueryEntities(typeof(Blufor), typeof(Agent), typeof(AIControlled), typeof(LocationID)).entities;

      var positions = new List<Vector3[]>();
      for(int i = 0; i < bluforPath.Length; i++) {
        var calculatedPositions = m_posCalcSystem.Calculate(bluforAgents, bluforPath[i]);
        positions.Add(calculatedPositions);
      }

      var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();

      for(int i = 0; i < bluforAgents.Length; ++i) {
        var agent = bluforAgents[i];

        var skeleton = refSystem.GetReferencePointInHierarchy(agent, ReferencePointType.Animator);
        // VerticalInput 1 drives forward movement in the animator while the agent follows its
        // path.
        api.animSystem.SetParameter(skeleton, "VerticalInput", 1.0f);

        var assignedPositions = new Vector3[positions.Count];
        for(int j = 0; j < assignedPositions.Length; ++j) {
          assignedPositions[j] = positions[j][i];
        }

        api.navSystem.Move(agent, assignedPositions);
      }
    }

    /// <summary>
    /// Teleports each agent to the first waypoint whose LocationID equals the agent's, and copies
    /// that waypoint's rotation. Agents with no matching waypoint keep their place. Setting print
    /// logs each spawn.
    /// </summary>
    protected virtual void ResetPositions(Entity [] agents, Entity [] wps, bool print) {
      for(int i = 0; i < agents.Length; ++i) {
        var agentLocationId = api.entityComponentSystem.GetComponent<LocationID>(agents[i]);

        for(int j = 0; j < wps.Length; ++j) {
          var wpLocationId = api.entityComponentSystem.GetComponent<LocationID>(wps[j]);

          if(agentLocationId.value == wpLocationId.value) {
            var wpPositionRotation = api.transformSystem.GetPositionAndRotation(wps[j]);
            api.navSystem.Teleport(agents[i], wpPositionRotation.first);
            api.transformSystem.SetRotation(agents[i], wpPositionRotation.second);
            if(print) {
              Logger.LogFormat("Spawn: {0} {1}", agentLocationId.value, wpPositionRotation.first);
            }
            break;
          }
        }
      }
    }

    /// <summary>
    /// Begin and End are not applied here directly; they go through the network system's StartScene
    /// and ResetScene, which lead to the StartScene and ResetScene handlers.
    /// </summary>
    private void OnSetSimulationControlState(SetSimulationControlEvent e) {
      var state = e.state;

      switch (state) {
        case SimulationControlType.Begin:
          api.networkSystem.StartScene();
          break;

        case SimulationControlType.End:
          api.networkSystem.ResetScene();
          break;

        default:
          Logger.LogErrorFormat("Handled SimulationState {0}", e.state);
          break;
      }

      // The state is forwarded to the LORVAFEN tool for every value, including ones not handled above.
      var cmd = new SimulationStateMessage {
        state = e.state,
        when = e.when,
      };

      m_lorvafenMessageDispatcherSystem.Dispatch(cmd);
    }

    /// <summary>
    /// Runs on the host or server only. The first entry by a Blufor-team entity starts the ambush:
    /// it plays the ambush sound, reports the entry to LORVAFEN, pauses the lead team, sends the
    /// trail team and Opfor to cover, and enables Opfor targeting.
    /// </summary>
    protected virtual void OnEnterAmbushZone(Collision collision) {
      if (api.networkSystem.IsClient()) {
        return;
      }

      // make sure other object is Actor
      if (m_ambushStarted ||
          !api.entityComponentSystem.HasComponent<Branelor.Combat.Team>(collision.other) ||
          api.entityComponentSystem.GetComponent<Branelor.Combat.Team>(collision.other).force != Forces.Blufor) {
        return;
      }

      m_ambushStarted = true;

      // The sound event carries the clip's name, so m_ambushStartedClip must be assigned.
      api.eventSystem.DispatchEvent<PlaySfxEvent>(SimulationEventTypes.PlaySfx, new PlaySfxEvent { name = m_ambushStartedClip.name });

      m_lorvafenMessageDispatcherSystem.Dispatch(new EnterAreaMessage {
        entity = collision.other,
        area = collision.rigidbody,
        when = Branelor.DateTime.Now(),
      });

      // Start leadFireTeam waiting for flank movements to complete
      var leadFireTeamQuery = QueryEntities(typeof(Blufor), typeof(Agent), typeof(AIControlled), typeof(LocationID), typeof(LeadFireTeam));
      // The lead team waits 15 seconds before resuming its path.
      StartCoroutine(WaitForFlankPath(leadFireTeamQuery.entities, waitTime: 15f));

      // Signal trailFireTeam to move
      var trailFireTeamQuery = QueryEntities(typeof(AIControlled), typeof(Blufor), typeof(TrailFireTeam));

      for(int i = 0; i < trailFireTeamQuery.entities.Length; ++i) {
        var trailAgent = trailFireTeamQuery.entities[i];
        // The trail team's current path is stopped before each agent is sent to its nearest Cover
        // waypoint.
        api.navSystem.Stop(trailAgent);
        var nearestWP = m_wpSystem.GetNearestLocation(WaypointSettings.Cover, api.transformSystem.GetPosition(trailAgent));
        api.navSystem.Move(trailAgent, nearestWP.first);
      }

      // Find the spawned agents and make them path to a combat retreat location and FireAtWill
      var opforSpawnQuery = QueryEntities(typeof(Agent), typeof(Branelor.Combat.Team), typeof(Opfor), typeof(AIControlled));
      var spawnAgents = new List<Entity>();
      for(int i = 0; i < opforSpawnQuery.entities.Length; ++i) {
        var agent = opforSpawnQuery.entities[i];
        // This filters out Opfor-tagged agents whose Team force is not Opfor.
        if(api.entityComponentSystem.GetComponent<Branelor.Combat.Team>(agent).force == Forces.Opfor) {
          spawnAgents.Add(agent);
        }
      }

      // Components are added through the concrete entity component system.
      var localECS = api.entityComponentSystem as EntityComponentSystem;
      for(int i = 0; i < spawnAgents.Count; ++i) {
        var agent = spawnAgents[i];
        // Adding TargetSearcher and SingleTarget lets the agent acquire targets. ResetSimulation
        // removes both again.
        localECS.AddComponent(agent, new TargetSearcher());
        localECS.AddComponent(agent, new SingleTarget());

        var opforPos = api.transformSystem.GetPosition(agent);
        if(m_wpSystem.IsInRange(WaypointSettings.Cover, opforPos, float.PositiveInfinity)) {
          var nearestLocation = m_wpSystem.GetNearestLocation(WaypointSettings.Cover, opforPos);
          api.navSystem.Move(agent, nearestLocation.first);
          Logger.Log("!!!moving opfor to: " + nearestLocation.first.ToString());
        } 
        else {
          Logger.LogError("NOT IN RANGE!");
        }

        var targetSearcher = api.systemAccessor.GetSystem<ITargetAcquisitionSystem>();

        // Only logs the problem; the agent is still sent to cover.
        if (!targetSearcher.HasRequiredComponents(agent)) {
          Logger.LogError("Opfor can't find targets!");
        }
      }

      Logger.LogFormat("OnEnterAmbushZone {0} {1}", api.entitySystem.GetName(collision.rigidbody), api.entitySystem.GetName(collision.other));
    }

    /// <summary>
    /// Living waiters are paused and switched to the crouch-to-prone pose, then resumed after
    /// waitTime. Health is checked again after the wait, so an agent that dies during the wait is
    /// not resumed.
    /// </summary>
    private IEnumerator WaitForFlankPath(Entity [] waiters, float waitTime) {
      var healthSystem = api.systemAccessor.GetSystem<IHealthSystem>();
      var refSystem    = api.systemAccessor.GetSystem<IReferencePointSystem>();

      for(int i = 0; i < waiters.Length; ++i) {
        if(!healthSystem.IsDead(waiters[i])) {
          api.navSystem.Pause(waiters[i], true);

          Entity avatar = refSystem.GetReferencePointInHierarchy(waiters[i], ReferencePointType.Animator);
          api.animSystem.SetParameter(avatar, "isCrouchToProne", true);
          api.animSystem.SetParameter(avatar, "VerticalInput", 0);
        }
      }

      yield return new UnityEngine.WaitForSeconds(waitTime);

      for(int i = 0; i < waiters.Length; ++i) {
        if(!healthSystem.IsDead(waiters[i])) {
          api.navSystem.Pause(waiters[i], false);

          Entity avatar = refSystem.GetReferencePointInHierarchy(waiters[i], ReferencePointType.Animator);
          api.animSystem.Play(avatar, "IdleAiming");
          api.animSystem.SetParameter(avatar, "isCrouchToProne", false);
          api.animSystem.SetParameter(avatar, "VerticalInput", 1.0f);
        }
      }
    }

    /// <summary>
    /// Same guards as the ambush zone: the host or server reacts once per run to a Blufor-team
    /// entity. It reports the entry to LORVAFEN and plays the shift-fire sound, so m_shiftFireClip
    /// must be assigned.
    /// </summary>
    protected virtual void OnEnterCallShiftFireZone(Collision collision) {
      if(api.networkSystem.IsClient()) {
        return;
      }

      // make sure other object is Actor
      if (m_enteredCallShiftFire ||
          !api.entityComponentSystem.HasComponent<Branelor.Combat.Team>(collision.other) ||
          api.entityComponentSystem.GetComponent<Branelor.Combat.Team>(collision.other).force != Forces.Blufor) {
        return;
      }

      m_enteredCallShiftFire = true;

      m_lorvafenMessageDispatcherSystem.Dispatch(new EnterAreaMessage {
        entity = collision.other,
        area = collision.rigidbody,
        when = Branelor.DateTime.Now(),
      });

      api.eventSystem.DispatchEvent<PlaySfxEvent>(SimulationEventTypes.PlaySfx, new PlaySfxEvent { name = m_shiftFireClip.name });
    }

    /// <summary>
    /// Reuses the weapon under the agent's Weapon_00 reference point. If there is none, it creates
    /// one from the named preset and parents it to the agent before equipping it.
    /// </summary>
    private void AddWeaponToAgent(Entity agent, string weaponName) {
      IEquipmentSystem equipmentSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
      var refSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
      Entity weapon = refSystem.GetReferencePointInHierarchy(agent, ReferencePointType.Weapon_00);

      if (weapon == Entity.Null) {
        weapon = api.entitySystem.CreateFromPreset(weaponName);
        api.transformSystem.SetParent(weapon, agent);
      }

      equipmentSystem.Equip(agent, weapon);
    }

    /// <summary>
    /// Sets up each agent that starts on the network. Agents get a weapon. Non-AI agents get Human,
    /// and the owner's one becomes myNetworkAvatar. The owner's first-person camera is activated,
    /// while other players' cameras and movement are turned off. Role holders are removed from the
    /// role menu, and the entity's items get simulation IDs.
    /// </summary>
    protected virtual void OnNetworkEntityStarted(NetworkEntityStartedEvent e) {
      Entity avatar = Entity.Null;

      if (api.entityComponentSystem.HasComponent<Agent>(e.entity)) {
        AddWeaponToAgent(e.entity, "Weapon");
        if (!ecs.HasComponent<AIControlled>(e.entity)) {
          if (e.isOwner) {
            myNetworkAvatar = e.entity;
          }
          ecs.AddComponent(e.entity, new Human());
          if (e.isOwner) {
            api.uiSystem.GetMenu<IHudMenu>().SetTrackedEntity(e.entity);
          }
        }

        // avatar stays Null for agents with no first-person camera, and later steps that need it
        // are skipped.
        avatar = api.systemAccessor.GetSystem<IReferencePointSystem>().GetReferencePointInHierarchy(e.entity, ReferencePointType.First_Person_Camera);
        if (avatar != Entity.Null) {
          if (e.isOwner) {
            api.cameraSystem.ActivateCamera(avatar, true);
            api.cameraSystem.SetMainCamera(avatar);
          }
          else {
            SetEngineComponentEnabled<SimpleMovement>(e.entity, false);
            api.cameraSystem.SetActive(avatar, false);
          }
        }

        if(m_showPlayerNames) {
          playerNameTagDisplaySystem.Show(e.entity, m_showPlayerNames);
        }

        // allAgents is refreshed so that new players are included in LORVAFEN updates.
        allAgents = QueryEntities(typeof(Agent), typeof(Health)).entities;
      }

      // Runs on every peer, so each peer's role menu stops offering a role once a player holds it.
      if (!ecs.HasComponent<AIControlled>(e.entity) && ecs.HasComponent<Role>(e.entity)) {
        // remove role from selection menu
        var role = ecs.GetComponent<Role>(e.entity);
        var teamRoleSelectionMenu = api.uiSystem.GetMenu<ITeamRoleSeletionMenu>();
        teamRoleSelectionMenu.RemoveRole(role.value);

        // set the pawn avatar based off their role
        ecs.SetComponent(e.entity, QuasatorDefines.RoleToDisMap[role.value]); 

        // Only the owner's camera becomes the look-at target for the name-tag menu and for every
        // LookAtPlayer entity.
        if (e.isOwner && avatar != Entity.Null) {

          var lookAtTarget = ecs.GetComponent<LookAtTarget>(m_nameTagMenu.myEntity);
          lookAtTarget.target = avatar;
          ecs.SetComponent(m_nameTagMenu.myEntity, lookAtTarget);

          var lookQuery = QueryEntities(typeof(LookAtTarget), typeof(LookAtPlayer));
          var lookAtTargetSystem = api.systemAccessor.GetSystem<ILookAtTargetSystem>();
          for (var i = 0; i < lookQuery.entities.Length; i++) {
            var lookTargetComp = ecs.GetComponent<LookAtTarget>(lookQuery.entities[i]);
            lookTargetComp.target = avatar;
            ecs.SetComponent(lookQuery.entities[i], lookTargetComp);

            lookAtTargetSystem.LookAt(lookQuery.entities[i], avatar);
          }
        }
      }

      var simIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
      var simID = simIDSystem.GetID(e.entity);

      var itemSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
      if (itemSystem != null && simIDSystem != null) {
        Entity[] items = itemSystem.GetItems(e.entity);
        // Items get IDs based on their index in the owner's item list. Items that already have a
        // simulation ID keep it.
        for (int i = 0; items != null && i < items.Length; ++i) {
          SimulationID itemSimID = SimulationID.Null;
          if (ecs.HasComponent<SimulationID>(items[i])) {
            itemSimID = ecs.GetComponent<SimulationID>(items[i]);
          }
          if (itemSimID == SimulationID.Null) {
            simIDSystem.SetID(items[i], new SimulationID {
              id = (simID.id + HumanPlayerWeaponSimIDOffset + i)
            });
          }
        }
      }
    }

    /// <summary>
    /// The role menu opens only for this peer's own connection, and only if it has not spawned yet.
    /// </summary>
    protected virtual void OnClientConnected(ClientConnectedEvent e) {
      if (e.isLocalClient && !m_spawned) {
        myClient = e.client;
        ShowTeamRoleSelectionMenu(true);
      }
    }

    /// <summary>
    /// For the local client this undoes the session: cameras, menus, name tags, RPC server and
    /// client, and the avatar. For any disconnecting client whose entity holds a role, that role
    /// returns to the selection menu.
    /// </summary>
    protected virtual void OnClientDisconnected(ClientDisconnectedEvent e) {
      if (e.isLocalClient) {
        api.cameraSystem.ActivateCamera(m_sceneCamera, true);
        api.cameraSystem.SetMainCamera(m_sceneCamera);
        api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(false);
        playerNameTagDisplaySystem.RemoveAll();
        api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().ResetRoles();

        m_lorvafenMessageDispatcherSystem.StopRpcServer();
        m_lorvafenMessageDispatcherSystem.DisconnectRpcClient();

        ShowPlayerNames(false);

        m_spawned = false;
        myNetworkAvatar = Entity.Null;
      }

      // got an old player disconnect, add their role back
      Entity avatar = api.networkSystem.GetEntityFromNetworkID(e.client.ID);

      if (avatar != Entity.Null && ecs.HasComponent<Role>(avatar)) {
        var role = ecs.GetComponent<Role>(avatar);

        if (role.value != RoleType.None) {
          var teamRoleSelectionMenu = api.uiSystem.GetMenu<ITeamRoleSeletionMenu>();
          teamRoleSelectionMenu.AddRole(role.value);
        }
      }
    }

    protected virtual void OnConnectClient(ConnectClientEvent e) {
    }

    /// <summary>
    /// Host and server start the same way: the LORVAFEN socket and the RPC server begin, and poll
    /// events get subscribed.
    /// </summary>
    protected virtual void OnStartHost(StartHostEvent e) {
      m_lorvafenSocket.Listen(DeviceUtils.GetLocalIPAddress(), lorvafenPort);

      m_lorvafenMessageDispatcherSystem.StartRpcServer(m_grpcPort);
      m_lorvafenMessageDispatcherSystem.onPollEventAdded += OnPollEventAdded;
    }

    protected virtual void OnStartServer(StartServerEvent e) {
      m_lorvafenSocket.Listen(DeviceUtils.GetLocalIPAddress(), lorvafenPort);

      m_lorvafenMessageDispatcherSystem.StartRpcServer(m_grpcPort);
      m_lorvafenMessageDispatcherSystem.onPollEventAdded += OnPollEventAdded;
    }

    /// <summary>
    /// Only polls for entity identities get a handler, which answers them through
    /// OnEntityIdentitiesPolled.
    /// </summary>
    void OnPollEventAdded(EventPoll poll) {
      if(poll.type == EventType.EntityIdentities) {
        poll.onPolled += OnEntityIdentitiesPolled;
      }
    }

    protected virtual void OnDisconnect(DisconnectEvent e) {
      ShowTeamRoleSelectionMenu(false);
      // Clearing the delegate drops the OnPollEventAdded subscription, so the next host or server
      // start adds it once rather than a second time.
      m_lorvafenMessageDispatcherSystem.onPollEventAdded = null;
      api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(false);
      api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().ResetRoles();

      api.cameraSystem.SetMainCamera(m_sceneCamera);
      api.cameraSystem.ActivateCamera(m_sceneCamera, true);

      var lookAtTarget = api.systemAccessor.GetSystem<ILookAtTargetSystem>();
      lookAtTarget.StopAll();

      m_spawned = false;

      playerNameTagDisplaySystem.RemoveAll();

      myNetworkAvatar = Entity.Null;
      
      m_lorvafenMessageDispatcherSystem.StopRpcServer();
      m_lorvafenMessageDispatcherSystem.DisconnectRpcClient();

      ShowPlayerNames(false);
      StartCoroutine(WaitReset());
    }

    /// <summary>
    /// ResetSimulation runs two frames after the disconnect, so entities created in the meantime
    /// are already set up.
    /// </summary>
    private IEnumerator WaitReset() {
      yield return new UnityEngine.WaitForEndOfFrame();

      //Allow all systems to react to new entities created this frame like AI navigation agents
      yield return new UnityEngine.WaitForEndOfFrame(); 

      ResetSimulation();
    }

    protected virtual void ShowTeamRoleSelectionMenu(bool show) {
      api.uiSystem.GetMenu<ITeamRoleSeletionMenu>().Show(show);
    }

    /// <summary>
    /// The VR prefab replaces the desktop one whenever the XR settings report a connected device.
    /// </summary>
    protected virtual string GetPlayerNetworkPrefab(SelectTeamRoleEvent e) {
      bool isBlueForce = e.team.force == Forces.Blufor;
      var prefab = isBlueForce ? m_networkPlayerBluforPrefab : m_networkPlayerOpforPrefab;

      if (xrSettings.IsDeviceConnected()) {
        prefab = isBlueForce ? m_networkPlayerBluforVRPrefab : m_networkPlayerOpforVRPrefab;
      }

      return prefab;
    }

    /// <summary>
    /// Spawns the local player at the team spawn waypoint whose Role matches the chosen role. If
    /// none matches, it logs an error and uses a random waypoint with the same flags, and
    /// locationIdx stays -1. The simulation ID is 100 plus the role value.
    /// </summary>
    protected virtual void OnSelectTeamRole(SelectTeamRoleEvent e) {
      m_spawned = true;

      var playerPrefab = GetPlayerNetworkPrefab(e);
      var waypointSetting = e.team.force == Forces.Blufor ? WaypointSettings.BluforSpawn : WaypointSettings.OpforSpawn;
      // The flag combines the team spawn with PlayerSpawn, so both kinds of waypoint are searched.
      waypointSetting |= WaypointSettings.PlayerSpawn;

      var wps = m_wpSystem.GetWaypoints(waypointSetting);
      Entity spawnPoint = Entity.Null;
      int locationIdx = -1;
      for(int i = 0; i < wps.Length; ++i) {
        if(ecs.GetComponent<Role>(wps[i]).value == e.role) {
          spawnPoint = wps[i];
          locationIdx = ecs.GetComponent<LocationID>(wps[i]).value;
          break;
        }
      }

      Branelor.Pair<Vector3, Quaternion> spawnPositionAndRotation;

      if(spawnPoint != Entity.Null) {
        spawnPositionAndRotation = api.transformSystem.GetPositionAndRotation(spawnPoint);
      }
      else {
        Logger.LogErrorFormat("Couldn't find player spawn point with role {0}", e.role);
        spawnPositionAndRotation = m_wpSystem.GetRandomLocation(waypointSetting);
      }

      api.networkSystem.Create(new CreateNetworkEntityEvent {
        networkEntityPath = playerPrefab,
        position = spawnPositionAndRotation.first,
        rotation = spawnPositionAndRotation.second,
        team = e.team,
        role = e.role,
        owner = myClient,
        simID = new SimulationID {
          id = HumanPlayerSimIDStart + (int)e.role
        },
        locID = new LocationID {
          value = locationIdx
        }
      });

      ShowTeamRoleSelectionMenu(false);

      // show LORVAFEN message menu (from pawn avatar, not other network players that spawn)
      if (api.networkSystem.IsHost()) {
        api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(true);
      }
    }

    /// <summary>
    /// The HUD shows while the cursor is locked and the LORVAFEN menu shows while it is free, so
    /// the two switch places on each press.
    /// </summary>
    protected virtual void OnTabPressed() {
      api.inputSystem.ToggleCursorLock();
      api.inputSystem.ToggleCursorVisibility();

      api.uiSystem.GetMenu<IHudMenu>().Show(api.inputSystem.isCursorLocked);
      api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(!api.inputSystem.isCursorLocked);
    }

    /// <summary>
    /// Applies the state to all current agents. Agents that start later are handled in
    /// OnNetworkEntityStarted.
    /// </summary>
    private void ShowPlayerNames(bool show) {
      if(m_showPlayerNames == show) {
        return;
      }

      Entity[] agents = QueryEntities(typeof(Agent)).entities;
      m_showPlayerNames = show;
      playerNameTagDisplaySystem.Show(agents, m_showPlayerNames);
    }

    private void TogglePlayerNames() {
      ShowPlayerNames(!m_showPlayerNames);
    }

    public override void Update() {
      base.Update();

      if (api.inputSystem.GetKeyDown(KeyCode.Alpha1)) {
        ResetSimulation();
      }

      if (api.inputSystem.GetKeyDown(KeyCode.Tab)) {
        OnTabPressed();
      }

      if (api.inputSystem.GetKeyDown(KeyCode.F10)) {
        api.entitySystem.SetActive(m_menusRoot, !api.entitySystem.IsActive(m_menusRoot));
      }

      if(myNetworkAvatar != Entity.Null) {
        // name tags
        if(api.inputSystem.GetKeyDown(KeyCode.F11)) {
          TogglePlayerNames();
        }

        if(api.inputSystem.GetKeyDown(KeyCode.I)) {
          urp.SetRenderer(urp.renderer == UnityURPSystem.UnityURPRenderer.Forward ? UnityURPSystem.UnityURPRenderer.Deferred : UnityURPSystem.UnityURPRenderer.Forward);
        }
      }
      // controls menu
      if (api.inputSystem.GetKeyDown(KeyCode.Escape)) {
        var controlsMenu = api.uiSystem.GetMenu<ControlsMenu>();
        if (controlsMenu != null) {
          controlsMenu.Show(!controlsMenu.isShowing);
        }
      }

      // quick export for temp sceniarios
      if (api.inputSystem.GetKeyDown(KeyCode.Backspace)) {
        // Backspace exports the current scenario as JSON under dataPath, using ECEF coordinates.
        string path = api.applicationSystem.dataPath + "/Razish_Battledrill_ReactToFire.json";

        api.scenarioSystem.Export("Razish_Battledrill_ReactToFire", path, Branelor.Math.GlobalCoordinateSystem.ECEF);
      }

      // Send updates
      m_lorvafenUpdateTimer += api.simTimeSystem.deltaTime;
      // The timer resets to zero rather than subtracting the interval, so overshoot is dropped.
      // With a 1 s interval and a frame landing at 1.03 s, the next send comes at least a full
      // second later.
      if(m_lorvafenUpdateTimer >= m_lorvafenPositionSendUpdateInterval) {
        SendAgentUpdates();
        m_lorvafenUpdateTimer = 0f;
      }

      // Decay is applied every frame, not on the send timer.
      DecaySuppression(opforAgents);
    }

    /// <summary>
    /// Runs on the host or server only. It sends one message listing every agent in allAgents with
    /// its current Health, and sends nothing when the list is empty.
    /// </summary>
    protected virtual void SendAgentUpdates() {
      if (api.networkSystem.IsClient()) {
        return;
      }

      if(allAgents.Length == 0) { return; }

      Logger.Log("NUM AGENTS: " + allAgents.Length);
      var updateMessages = new EntityUpdateMessage[allAgents.Length];
      for(int j = 0; j < allAgents.Length; ++j) {
        updateMessages[j] = new EntityUpdateMessage {
          entity = allAgents[j],
          health = api.entityComponentSystem.GetComponent<Health>(allAgents[j]),
        };
      }

      m_lorvafenMessageDispatcherSystem.Dispatch(new EntityUpdatesMessage {
        updates = updateMessages,
        when = Branelor.DateTime.Now(),
      });
    }

    /// <summary>
    /// Answers an identity poll with each agent's human flag and role. Every agent in allAgents
    /// must have a Role component for this read.
    /// </summary>
    private void OnEntityIdentitiesPolled() {
      if (api.networkSystem.IsClient()) {
        return;
      }

      if(allAgents.Length == 0) { return; }


      var identityMessages = new EntityIdentityMessage [allAgents.Length];
      for(int j = 0; j < allAgents.Length; ++j) {
        identityMessages[j] = new EntityIdentityMessage {
          entity = allAgents[j],
          isHuman = ecs.HasComponent<Human>(allAgents[j]),
          role = ecs.GetComponent<Role>(allAgents[j]).value,
        };
      }

      m_lorvafenMessageDispatcherSystem.Dispatch(new EntityIdentitiesMessage {
        msgs = identityMessages,
      });
    }

    /// <summary>
    /// Dead agents are skipped. Living ones lose the decay computed from their current suppression
    /// and recovery rate, applied as a negative change.
    /// </summary>
    protected virtual void DecaySuppression(Entity [] entities) {
      
      for(int i = 0; i < entities.Length; ++i) {
        if(ecs.GetComponent<Health>(entities[i]).current <= 0) { continue; }
        
        var currentSuppression = ecs.GetComponent<Suppression>(entities[i]);
        float suppressionDelta = suppressionSystem.CalculateDecay(currentSuppression.value, currentSuppression.recoveryRate);
        suppressionSystem.ModifySuppression(entities[i], -suppressionDelta);
      }
    }

    public override void OnApplicationQuit() {
      base.OnApplicationQuit();

      // The socket is disconnected only if the api and a socket system are both present.
      if(api != null && api.systemAccessor.GetSystem<ISocketSystem>() != null) {
        api.systemAccessor.GetSystem<ISocketSystem>().Disconnect();
      }
    }

    public override void OnDestroy() {
      base.OnDestroy();
    }
  }
}

/*
 * Connects a scenario to LORVAFEN messaging in three stages. InitApi registers socket and
 * simulation-event handlers, finds the player, weapon and enemy entities and gives them simulation
 * IDs. Connect, host or server events then open the socket and the RPC channel, and a disconnect
 * event tears both down and restores the main camera. Most simulation-event handlers copy the
 * event's fields into a matching message and pass it to the dispatcher. While acting as server,
 * Update sends player and enemy health on a timer, and the dispatcher's identity poll sends their
 * roles. Decoded incoming messages move entities, show toasts or are logged.
 */
using System.Collections;
using System;
using System.Net.Sockets;
using UnityEngine;
using Branelor.Components;
using Branelor.Events;
using Branelor.Network;
using Branelor.Scenario;
using Branelor.UI;
using Branelor.Math;
using Google.Protobuf;
using Branelor.Lorvafen;
using Branelor.Combat;
using LorvafenProtobuf=Branelor.Lorvafen.Protobuf;
using EventType = Branelor.Lorvafen.EventType;

namespace Branelor.Examples {
/// <summary>
/// Example entry point that bridges the scenario to the monitoring tool: local simulation events
/// are forwarded through the dispatcher, and incoming LORVAFEN and raw socket messages are logged and
/// shown in the proxy menu.
/// </summary>
public class ExampleLorvafen : UnityApplicationEntryPoint {

    /// <summary>
    /// Name of the scene entity that is switched on when hosting or serving starts and switched off
    /// again on disconnect.
    /// </summary>
    public string m_scenarioEntityName = "BattleEnvironment";

    /// <summary>
    /// The same port is used for this side's RPC server and for the RPC client when connecting to a
    /// server.
    /// </summary>
    public int  m_grpcPort = 5001;

    private AsyncTCPSocketSystem m_socket;
    /// <summary>
    /// Set by SetupPlayer and OnConnectClient and cleared by OnDisconnect. Update sends entity
    /// updates only while this flag and m_isServer are both true.
    /// </summary>
    private bool m_isConnected = false;
    /// <summary>
    /// Becomes true in SetupServer. A client connection sets it false, and OnDisconnect leaves it
    /// unchanged.
    /// </summary>
    private bool m_isServer = false;
    private bool m_sendEntityUpdates = true;
    /// <summary>
    /// Seconds accumulated toward the next entity-update send; reset to zero on each send.
    /// </summary>
    private float elapsed;
    /// <summary>
    /// Interval in the same time units as deltaTime that elapsed must reach before a batch of
    /// entity updates is sent.
    /// </summary>
    private float m_sendEntityUpdateTimerSpeed = 2f;
    private Entity player;
    private Entity weapon;
    private Entity enemy;
    private ISimulationIDSystem simulationIDSystem;
    private IPopUpMessageSystem popUpMessageSystem;
    private ILorvafenProxyMenu lorvafenProxyMenu;
    private ProtobufLorvafenMessageDispatcherSystem lorvafenMessageDispatcherSystem;

    public override void InitApi() {
        base.InitApi();

        if (DeviceUtils.IsNetworkAvailable()) {
            // The connection menu is filled only when a network is available, but the rest of the
            // setup below runs either way.
            api.uiSystem.GetMenu<INetworkConnectionMenu>().SetConnectionInfo(DeviceUtils.GetLocalIPAddress(), 11000);
        } else {
            Logger.LogError("No network available. Check your network connetion and try again");
        }

        // socket events
        m_socket = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();
        // This handler logs raw messages. The dispatcher's handler is added to the same socket
        // further down, so each received buffer is offered to both.
        m_socket.AddOnSocketReceivedData(OnSocketReceivedData);
        // simulation events
        api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectClient, OnConnectClient);
        api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
        api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
        api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);
        api.eventSystem.AddListener<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState, OnSetSimulationControlState);
        api.eventSystem.AddListener<MalfunctionItemEvent>(SimulationEventTypes.WeaponMalfunction, OnWeaponMalfunction);
        api.eventSystem.AddListener<SetTimeOfDayEvent>(SimulationEventTypes.TimeOfDayModified, OnSetTimeOfDay);
        api.eventSystem.AddListener<SetWeatherEvent>(SimulationEventTypes.WeatherModified, OnSetWeather);
        api.eventSystem.AddListener<SetHighlightEvent>(SimulationEventTypes.SetHighlighted, OnSetHighlight);
        api.eventSystem.AddListener<SetEntityPositionEvent>(SimulationEventTypes.SetEntityPosition, OnSetEntityPosition);
        api.eventSystem.AddListener<DisplayFeedbackEvent>(SimulationEventTypes.DisplayFeedbackMessage, OnDisplayFeedBackMessage);
        api.eventSystem.AddListener<EntityFireWeaponEvent>(SimulationEventTypes.EntityFireWeaponCommand, OnEntityFireWeaponMessage);
        api.eventSystem.AddListener<EnityUseObjectEvent>(SimulationEventTypes.EntityUseObjectCommand, OnEntityUseObject);
        api.eventSystem.AddListener<RepairItemEvent>(SimulationEventTypes.EntityRepairObjectCommand, OnEntityRepairObject);
        api.eventSystem.AddListener<SuppressiveAttackEvent>(SimulationEventTypes.SuppressiveAttack, OnSuppressiveAttack);
        // find entities
        player = api.entitySystem.Find("Player_TeamLeader");
        weapon = api.entitySystem.Find("Weapon");
        enemy = api.entitySystem.Find("Enemy");
        // systems
        popUpMessageSystem = api.systemAccessor.GetSystem<ToastPopUpMessageSystem>();
        simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
        // IDs are assigned in InitApi, before any message naming these entities can be dispatched.
        simulationIDSystem.SetID(player, new SimulationID() { id = 104 });
        simulationIDSystem.SetID(weapon, new SimulationID() { id = 51 });
        simulationIDSystem.SetID(enemy, new SimulationID() { id = 1 });

        // lorvafen dispatcher system
        lorvafenMessageDispatcherSystem = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
        // The += adds Unity's quaternion-to-Euler conversion to the dispatcher's delegate instead
        // of replacing any handler already attached.
        lorvafenMessageDispatcherSystem.m_customQuatToEulerConversionFunc += UnityMath.UnityQuatToEuler;
        m_socket.AddOnSocketReceivedData(lorvafenMessageDispatcherSystem.OnSocketReceivedData);
        lorvafenMessageDispatcherSystem.AddOnReceiveLorvafenMessage(OnReceivedLorvafenMessage);

        // collision events
        api.rigidBodySystem.AddCollisionListener(player, Branelor.Physics.PhysicsInteraction.Enter, OnEnterLocation);

        // mirror
        lorvafenProxyMenu = api.uiSystem.GetMenu<ILorvafenProxyMenu>();
    }

    /// <summary>
    /// Attached through onPollEventAdded in SetupServer. Only the entity-identity poll gets
    /// OnEntityIdentitiesPolled, so each firing of that poll sends the identity list.
    /// </summary>
    private void OnPollEventAdded(EventPoll poll) {
        if (poll.type == EventType.EntityIdentityRequest) {
            poll.onPolled += OnEntityIdentitiesPolled;
        }
    }

    private void OnSuppressiveAttack(SuppressiveAttackEvent e) {
        // The event object is passed to the dispatcher as is, whereas the other handlers copy its
        // fields into a message type first.
        lorvafenMessageDispatcherSystem.Dispatch(e);
    }

    private void OnEntityRepairObject(RepairItemEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new EntityRepairObjectMessage {
                    entity = e.owner,
                    repaired = e.item,
                    when = e.when
                }
            );
    }

    private void OnEntityUseObject(EnityUseObjectEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new EntityUseObjectMessage {
                    entity = e.entity,
                    obj = e.obj,
                    when = e.when
                }
            );
    }

    private void OnEntityFireWeaponMessage(EntityFireWeaponEvent e) {
        // Only the attacker and the receiver come from the event. The impact point (10, 20, 30),
        // the +X surface normal and the hit and suppressive flags are the same for every shot.
        lorvafenMessageDispatcherSystem.Dispatch(new AttackResultCalculatedEvent {
            result = new AttackResult {
                attacker = e.firingEntity,
                attackImpactLocation = new Vector3(10f, 20f, 30f),
                attackImpactSurfaceNormal = new Vector3(1f, 0f, 0f),
                isHit = true,
                isSuppressive = true,
                receiver = e.target
            }
        });
    }

    private void OnDisplayFeedBackMessage(DisplayFeedbackEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new DisplayFeedBackMessage {
                    feedbackMessage = e.feedback,
                    duration = e.duration,
                    when = e.when
                }
            );
    }

    /// <summary>
    /// Move messages reposition their entity, and Feedback messages become toasts shown for their
    /// duration. EntityUpdate and Poll messages are dropped without logging. Every other type is
    /// logged as JSON and shown in the proxy menu.
    /// </summary>
    private void OnReceivedLorvafenMessage(ILorvafenMessage msg) {
        Logger.Log("OnReceivedLorvafenMessage: " + msg.eventType.ToString());
        if (msg.eventType == EventType.Move) {
            // The cast assumes every Move message is a SetEntityPositionMessage instance; any
            // other type would throw InvalidCastException.
            MoveEntity((SetEntityPositionMessage)msg);
        } else if (msg.eventType == EventType.Feedback) {
            DisplayFeedBackMessage feedback = (DisplayFeedBackMessage)msg;
            popUpMessageSystem.Show(feedback.feedbackMessage, feedback.duration);
        } else if (msg.eventType != EventType.EntityUpdate && msg.eventType != EventType.Poll) {
            string message = string.Format("{0} {1}", msg.eventType, JsonUtils.JsonSerialize(msg));
            Logger.Log(message);
            StartCoroutine(DisplayMessage(message));
        }
    }

    private void OnSocketReceivedData(byte[] data)
    {
        // Null or empty buffers are ignored before any header bytes are read.
        if (data == null || data.Length == 0) {
            return;
        }
        IMessage msg = null;
        // The event type is read as a 16-bit integer from bytes 4 and 5 of the header. Only
        // RegionEntered and EntityUpdate get a message object, so for any other type msg stays
        // null and the buffer is ignored.
        LorvafenProtobuf.EventType msgType = (LorvafenProtobuf.EventType)BitConverter.ToInt16(data, 4);
        switch(msgType) {
            case LorvafenProtobuf.EventType.RegionEntered: 
                msg = new LorvafenProtobuf.EnterAreaMessage{};    
            break;
            case LorvafenProtobuf.EventType.EntityUpdate: {
                msg = new LorvafenProtobuf.EntityUpdatesMessage{};  
            } 
            break;
                
        }
        if (msg != null) {
            // Parsing starts right after MessageHeaderSize bytes and covers the rest of the
            // buffer. For a 120-byte buffer with a header of H bytes, 120 − H bytes are parsed
            // starting at offset H.
            msg = msg.GetProtobufMessage(data, ProtobufLorvafenMessageDispatcherSystem.MessageHeaderSize,
                data.Length - ProtobufLorvafenMessageDispatcherSystem.MessageHeaderSize);
            string message = string.Format("{0} {1}", msgType, JsonUtils.JsonSerialize(msg));
            Logger.Log(message);
            StartCoroutine(DisplayMessage(message));
        }
    }

    private void OnSetHighlight(SetHighlightEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new SetHighlightMessage {
                    entity = e.entity,
                    isHighlighted = e.isHighlighted,
                    when = e.when
                }
            );
    }

    private void OnSetWeather(SetWeatherEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new SetWeatherMessage {
                    weather = e.weather,
                    when = e.when
                }
            );
    }

    private void OnSetTimeOfDay(SetTimeOfDayEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new SetTimeOfDayMessage {
                    timeOfDay = e.timeOfDay
                }
            );
    }

    private void OnSetEntityPosition(SetEntityPositionEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(
            new SetEntityPositionMessage {
                    entity = e.entity,
                    position  = e.position,
                    when = e.when
            }
        );
    }

    private void OnWeaponMalfunction(MalfunctionItemEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(new WeaponMalfunctionMessage {
            weapon = e.equipment,
            firingEntity = e.entity
        });
    }

    private void OnSetSimulationControlState(SetSimulationControlEvent e) {
        lorvafenMessageDispatcherSystem.Dispatch(new SimulationStateMessage {
            state = e.state,
            when = e.when
        });
    }

    /// <summary>
    /// The player's rigid body is sent as the entity and the body it touched as the area. The
    /// timestamp is local time from DateTime.Now.
    /// </summary>
    private void OnEnterLocation(Branelor.Physics.Collision collision) {
        string otherName = api.entitySystem.GetName(collision.other);
        Logger.Log("Collided with " + otherName);
        lorvafenMessageDispatcherSystem.Dispatch(new EnterAreaMessage {
            entity = collision.rigidbody,
            area = collision.other,
            when = new Types.DateTime{ dateTime = System.DateTime.Now },
        });
    }

    private void MoveEntity(SetEntityPositionMessage msg) {
        api.transformSystem.SetPosition(msg.entity, msg.position);
    }

    /// <summary>
    /// Clears the proxy menu immediately but adds the text only after three end-of-frame waits. If
    /// a second call starts while an earlier one is still waiting, it clears before the earlier
    /// text is added, so both texts end up listed. Text that was already added is removed by the
    /// next call's clear.
    /// </summary>
    private IEnumerator DisplayMessage(string msg) {
        ILorvafenProxyMenu lorvafenProxyMenu = api.uiSystem.GetMenu<ILorvafenProxyMenu>();
        lorvafenProxyMenu.ClearMessages();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        lorvafenProxyMenu.AddMessage(msg);
    }

    /// <summary>
    /// As a client, m_isServer is set false, so Update never sends entity updates from this side.
    /// The proxy menu is shown and queried right after the RPC client connects.
    /// </summary>
    private void OnConnectClient(ConnectClientEvent e) {
            m_socket.Connect(e.ip, e.port);
            m_isConnected = true;
            m_isServer = false;
            // The RPC client connects to the server's address e.ip on m_grpcPort.
            lorvafenMessageDispatcherSystem.ConnectRpcClient(e.ip, m_grpcPort);
            lorvafenProxyMenu.Show(true);
            lorvafenProxyMenu.Query();
    }

    /// <summary>
    /// Host and server starts run the same two steps, so both paths behave alike here.
    /// </summary>
    private void OnStartHost(StartHostEvent e) {
        SetupServer(e.port);
        SetupPlayer();
    }

    private void OnStartServer(StartServerEvent e) {
        SetupServer(e.port);
        SetupPlayer();
    }

    private void SetupServer(int socketPort) {
        m_socket.Listen(DeviceUtils.GetLocalIPAddress(), socketPort);
        lorvafenMessageDispatcherSystem.StartRpcServer(m_grpcPort);
        m_isServer = true;
        // The handler is attached before AddEventPoll is called, so it can see the identity poll
        // being added if AddEventPoll raises onPollEventAdded.
        lorvafenMessageDispatcherSystem.onPollEventAdded += OnPollEventAdded;
        lorvafenMessageDispatcherSystem.AddEventPoll(EventType.EntityIdentityRequest, 1.5f); // this is sent at 1.5 second intervals
    }

    private void SetupPlayer() {
        m_isConnected = true;
        api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(true);
        api.entitySystem.SetActive(api.entitySystem.Find(m_scenarioEntityName), true);
        // The main camera is switched off while the scenario runs, and OnDisconnect switches it
        // back on.
        api.cameraSystem.SetActive(api.cameraSystem.GetMainCamera(), false);
    }

    private void OnDisconnect(DisconnectEvent e) {
        m_isConnected = false;
        // Assigning null drops every subscriber, so the next SetupServer's += attaches
        // OnPollEventAdded once rather than a second time.
        lorvafenMessageDispatcherSystem.onPollEventAdded = null;
        lorvafenMessageDispatcherSystem.StopRpcServer();
        lorvafenMessageDispatcherSystem.DisconnectRpcClient();
        m_socket.Disconnect();
        api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(false);
        api.uiSystem.GetMenu<ILorvafenProxyMenu>().Show(false);
        api.entitySystem.SetActive(api.entitySystem.Find(m_scenarioEntityName), false);
        api.cameraSystem.SetActive(api.cameraSystem.GetMainCamera(), true);
        lorvafenMessageDispatcherSystem.RemoveEventPoll(EventType.EntityIdentityRequest);
    }

    /// <summary>
    /// Public switch for the periodic entity updates. While it is false, Update sends nothing and
    /// elapsed stops advancing.
    /// </summary>
    public void SendEntityUpdates(bool send) {
        m_sendEntityUpdates = send;
    }

    public override void Update() {
        base.Update();
        if (m_sendEntityUpdates) {
            if (m_isConnected) {
                if (m_isServer) {
                    SendEntityUpdatesProtoMessage();
                }
            }
        }
    }

    /// <summary>
    /// The player and enemy health components are read every frame, but a message is dispatched
    /// only when elapsed reaches m_sendEntityUpdateTimerSpeed. With a steady deltaTime of 0.5, that
    /// is every fourth frame. Resetting elapsed to zero discards any overshoot: with 1.9
    /// accumulated and a 0.3 step, the send happens at 2.2 and the next count starts again from 0.
    /// </summary>
    private void SendEntityUpdatesProtoMessage() {
        EntityUpdateMessage playerUpdate = new EntityUpdateMessage { 
            entity = player, 
            health = api.entityComponentSystem.GetComponent<Health>(player)
        };
        EntityUpdateMessage enemyUpdate = new EntityUpdateMessage { 
            entity = enemy, 
            health = api.entityComponentSystem.GetComponent<Health>(enemy)
        };

        elapsed += api.simTimeSystem.deltaTime;
        if (elapsed >= m_sendEntityUpdateTimerSpeed) {
            elapsed = 0f;
            lorvafenMessageDispatcherSystem.Dispatch(
                new EntityUpdatesMessage { 
                    updates = new EntityUpdateMessage[] {
                        playerUpdate,
                        enemyUpdate
                    },
                    when = new Types.DateTime { dateTime = System.DateTime.Now },
                }
            );
        }
    }

    private void SendEntityUpdateProtoMessage(EntityUpdateMessage e) {
        elapsed += api.simTimeSystem.deltaTime;
        if (elapsed >= m_sendEntityUpdateTimerSpeed) {
            elapsed = 0f;
            lorvafenMessageDispatcherSystem.Dispatch(
                new EntityUpdateMessage { 
                    entity = e.entity, 
                    health = e.health
                }
            );
        }
    }

    /// <summary>
    /// Each firing sends both identities together: the player as a human team leader and the enemy
    /// as a non-human enemy.
    /// </summary>
    private void OnEntityIdentitiesPolled() {
        lorvafenMessageDispatcherSystem.Dispatch(
            new EntityIdentitiesMessage {
                msgs = new EntityIdentityMessage[] {
                    new EntityIdentityMessage {
                        entity = player,
                        isHuman = true,
                        role = RoleType.TeamLeader
                    },
                    new EntityIdentityMessage {
                        entity = enemy,
                        isHuman = false,
                        role = RoleType.Enemy
                    }
                }
            }
         ); 
    }
}
}

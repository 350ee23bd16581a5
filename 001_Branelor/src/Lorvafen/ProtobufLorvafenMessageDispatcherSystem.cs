/*
 * Connects the simulation to an external peer in both directions. Outgoing simulation events and
 * ILorvafenMessage objects become protobuf messages, framed and written to the socket system.
 * Incoming socket bytes are cut into frames, parsed back into ILorvafenMessage objects and passed
 * to the registered receive listeners. Each frame holds four marker bytes, a 16-bit event type, a
 * 32-bit payload length and the protobuf payload. Positions and rotations move between the runtime
 * and output coordinate systems through the geo-reference system that Init fetches, so Init must
 * run before anything with a position is sent or received. The same object also hosts a gRPC
 * server, holds gRPC client wrappers over one channel, and keeps timed polls whose callbacks
 * Update fires.
 */
using Branelor.Math;
using Branelor.Network;
using Branelor.Scenario;
using Branelor.Terrain;
using Branelor.Lorvafen.Protobuf;
using Grpc.Core;
using Google.Protobuf;
using Google.Protobuf.WellKnownTypes;
using System;
using System.Collections.Generic;
using System.Text;
using Global = Branelor;
using AngleType = Branelor.Math.AngleType;
using CoordinateSystem = Branelor.Math.CoordinateSystem;
using GlobalCoordinateSystem = Branelor.Math.GlobalCoordinateSystem;
using OrientationType = Branelor.Math.OrientationType;
using RotationSequence = Branelor.Math.RotationSequence;

namespace Branelor.Lorvafen
{
    /// <summary>
    /// Gets the socket and simulation ID systems from its constructor and every other system
    /// through api. Outgoing work goes through Dispatch, incoming work through
    /// OnSocketReceivedData, and periodic work through Update.
    /// </summary>
    public class ProtobufLorvafenMessageDispatcherSystem : BaseSystem, ILorvafenMessageDispatcherSystem
    {
        /// <summary>
        /// Header length ahead of every payload: 4 marker bytes, a 2-byte event type at offset 4
        /// and a 4-byte payload length at offset 6. Reading therefore uses offsets 4 and 6, and the
        /// payload starts at byte 10.
        /// </summary>
        public const int MessageHeaderSize = 10;
        /// <summary>
        /// GetProtoRotation uses this in place of MathDefines.QuatToEuler when runtimeRotSeq is
        /// Custom. It is invoked without a null check, so it must be assigned before any entity
        /// transform is sent under that sequence.
        /// </summary>
        public QuatToEulerFunc m_customQuatToEulerConversionFunc;
        /// <summary>
        /// AddEventPoll raises this only when it creates a poll for a new event type, not when it
        /// replaces an existing poll's interval or callback.
        /// </summary>
        public OnPollEventAdded onPollEventAdded;
        private Network.ISocketSystem m_socketSystem;
        /// <summary>
        /// Resolves entities to and from the simulation IDs carried in most outgoing and incoming
        /// messages.
        /// </summary>
        private Scenario.ISimulationIDSystem m_simulationIDSystem;
        /// <summary>
        /// Null until Init runs. Every position conversion and every ECEF rotation goes through it.
        /// </summary>
        private IGeoReferenceSystem m_geoPosSystem;
        /// <summary>
        /// Multicast delegate built by AddOnReceiveLorvafenMessage. OnFrameReceived invokes it with
        /// each parsed message; it is null until a listener is added.
        /// </summary>
        private OnReceiveLorvafenMessage m_onReceiveLorvafenMessageListener;
        /// <summary>
        /// Coordinate system that simulation positions and rotations use. GetProtoPosition converts
        /// out of it and GetBranelorPosition converts back into it.
        /// </summary>
        private CoordinateSystem m_runtimeGcs;
        /// <summary>
        /// Coordinate system used on the wire. Outgoing positions are converted into it and
        /// incoming ones out of it, and its orientationType picks the branch in GetProtoRotation.
        /// </summary>
        private CoordinateSystem m_outputGcs;

        /// <summary>
        /// Each property reads or writes one member of a coordinate system. Changing one member
        /// leaves the others, and the other coordinate system, as they were.
        /// </summary>
        public GlobalCoordinateSystem runtimeGcs { get => m_runtimeGcs.system; set => m_runtimeGcs.system = value; }
        public GlobalCoordinateSystem outputGcs { get => m_outputGcs.system; set => m_outputGcs.system = value; }
        public RotationSequence runtimeRotSeq { get => m_runtimeGcs.rotSeq; set => m_runtimeGcs.rotSeq = value; }
        public RotationSequence outputRotSeq { get => m_outputGcs.rotSeq; set => m_outputGcs.rotSeq = value; }
        public AngleType runtimeAngleType { get => m_runtimeGcs.angleType; set => m_runtimeGcs.angleType = value; }
        public AngleType outputAngleType { get => m_outputGcs.angleType; set => m_outputGcs.angleType = value; }
        public OrientationType runtimeOrientationType { get => m_runtimeGcs.orientationType; set => m_runtimeGcs.orientationType = value; }
        public OrientationType outputOrientationType { get => m_outputGcs.orientationType; set => m_outputGcs.orientationType = value; }


        public void SetOutputCoordinateSystem(CoordinateSystem outputSystem)
        {
            m_outputGcs = outputSystem;
        }

        /// <summary>
        /// Applies the same interval to each listed type with no callback. A type that is already
        /// polled therefore loses its onPolled callback.
        /// </summary>
        public void AddEventPoll(EventType[] eventTypes, float interval)
        {
            for (int i = 0; i < eventTypes.Length; i++)
                AddEventPoll(eventTypes[i], interval);
        }

        public void AddEventPoll(EventType eventType, float interval)
        {
            AddEventPoll(eventType, interval, null);
        }

        /// <summary>
        /// Keeps at most one poll per event type. A known type gets its interval and callback
        /// overwritten while its elapsed time t is kept; a new type is appended and announced
        /// through onPollEventAdded.
        /// </summary>
        public void AddEventPoll(EventType eventType, float interval, OnEventPolled onPolled)
        {
            EventPoll ev = GetEventPoll(eventType);
            if (ev == null)
            {
                ev = new EventPoll { type = eventType, interval = interval, onPolled = onPolled };
                m_eventsPolled.Add(ev);
                onPollEventAdded?.Invoke(ev);
            }
            else
            {
                ev.interval = interval;
                ev.onPolled = onPolled;
            }
        }

        /// <summary>
        /// Returns the list itself, not a copy, so callers see later additions and removals.
        /// </summary>
        public IEnumerable<EventPoll> GetEventsPolled()
        {
            return m_eventsPolled;
        }

        public void RemoveEventPoll(EventType[] eventTypes)
        {
            for (int i = 0; i < eventTypes.Length; i++)
                RemoveEventPoll(eventTypes[i]);
        }

        /// <summary>
        /// Stopping at the first match is enough because AddEventPoll never stores two polls for
        /// one type. A type that is not polled is ignored.
        /// </summary>
        public void RemoveEventPoll(EventType eventType)
        {
            for (int i = 0; i < m_eventsPolled.Count; i++)
            {
                if (m_eventsPolled[i].type == eventType)
                {
                    m_eventsPolled.RemoveAt(i--);
                    return;
                }
            }
        }

        /// <summary>
        /// Linear search by type. A null result tells AddEventPoll to create a poll instead of
        /// updating one.
        /// </summary>
        private EventPoll GetEventPoll(EventType eventType)
        {
            for (int i = 0; i < m_eventsPolled.Count; i++)
                if (m_eventsPolled[i].type == eventType)
                    return m_eventsPolled[i];
            return null;
        }

        public void RemoveEventPoll(EventPoll e)
        {
        }

        /// <summary>
        /// The geo-reference system is fetched first, before the listeners below are attached,
        /// because every position or transform conversion that a dispatched event triggers goes
        /// through it.
        /// </summary>
        public override void Init()
        {
            base.Init();
            m_geoPosSystem = api.systemAccessor.GetSystem<IGeoReferenceSystem>();
            // subscribe to events and dispatch them
            api.eventSystem.AddListener<Events.AttackResultCalculatedEvent>(Events.SimulationEventTypes.AttackResultCalculated, OnAttackResultCalculated);
            // Each listener passes its simulation event to Dispatch through a handler below, which
            // forwards it unchanged. Dispatch picks the protobuf message from the eventType the
            // event reports.
            api.eventSystem.AddListener<Events.SuppressiveAttackEvent>(Events.SimulationEventTypes.SuppressiveAttack, OnSuppressiveAttack);
            api.eventSystem.AddListener<Events.WeaponReloadStartedEvent>(Events.SimulationEventTypes.WeaponReloadStarted, OnWeaponReloadStarted);
            api.eventSystem.AddListener<Events.WeaponReloadFinishedEvent>(Events.SimulationEventTypes.WeaponReloadFinished, OnWeaponReloadFinished);
            api.eventSystem.AddListener<Events.WeaponSafetyToggledEvent>(Events.SimulationEventTypes.WeaponSafetyToggled, OnWeaponSafetyToggled);
            api.eventSystem.AddListener<Events.WeaponUpToggledEvent>(Events.SimulationEventTypes.WeaponUpToggled, OnWeaponUpToggled);
            api.eventSystem.AddListener<Events.EntityCreatedEvent>(Events.SimulationEventTypes.EntityCreated, OnEntityCreated);
            api.eventSystem.AddListener<SpeechAnalyzedEvent>(Events.SimulationEventTypes.SpeechAnalyzed, OnVoiceCommAnalyzed);
            // DisplayFeedback frames from the peer now also raise a popup, alongside whatever
            // other receive listeners do.
            AddOnReceiveLorvafenMessage(HandleLorvafenMessage);
        }

        /// <summary>
        /// Stops the gRPC server and closes the client channel, blocking until each shutdown
        /// completes. It then drops all polls, so Update fires nothing more.
        /// </summary>
        public override void Shutdown()
        {
            base.Shutdown();
            StopRpcServer();
            DisconnectRpcClient();
            m_eventsPolled.Clear();
        }

        /// <summary>
        /// The case that Dispatch chooses for this event's eventType casts it back to this event
        /// class, so the two must agree.
        /// </summary>
        private void OnAttackResultCalculated(Events.AttackResultCalculatedEvent e)
        {
            Dispatch(e);
        }

        private void OnSuppressiveAttack(Events.SuppressiveAttackEvent e)
        {
            Dispatch(e);
        }

        private void OnWeaponReloadStarted(Events.WeaponReloadStartedEvent e)
        {
            Dispatch(e);
        }

        private void OnWeaponReloadFinished(Events.WeaponReloadFinishedEvent e)
        {
            Dispatch(e);
        }

        private void OnEntityCreated(Events.EntityCreatedEvent e)
        {
            Dispatch(e);
        }

        private void OnWeaponSafetyToggled(Events.WeaponSafetyToggledEvent e)
        {
            Dispatch(e);
        }

        private void OnWeaponUpToggled(Events.WeaponUpToggledEvent e)
        {
            Dispatch(e);
        }

        private void OnVoiceCommAnalyzed(SpeechAnalyzedEvent e)
        {
            Dispatch(e);
        }

        /// <summary>
        /// Null until StartRpcServer assigns it. StopRpcServer checks it, so Shutdown also works
        /// when no server was started.
        /// </summary>
        private Server server;
        /// <summary>
        /// Hosts the four proto services on every IPv4 interface at grpcPort with no transport
        /// credentials. Any exception while building or starting the server is logged and not
        /// rethrown, so the caller gets no error.
        /// </summary>
        public void StartRpcServer(int grpcPort)
        {
            try
            {
                server = new Server
                {
                    Services = {
                        EntityService.BindService(new EntityProtoService(api)),
                        EquipmentService.BindService(new EquipmentProtoService(api)),
                        ScenarioService.BindService(new ScenarioProtoService(api)),
                        MathService.BindService(new MathProtoService(api))
                    },
                    Ports = { new ServerPort("0.0.0.0", grpcPort, ServerCredentials.Insecure) }
                };
                server.Start();
                Logger.LogFormat("GrpcServer Started On {0}:{1}", DeviceUtils.GetLocalIPAddress(), grpcPort);
            }
            catch (Exception e)
            {
                Logger.LogError("Error Starting Grpc Server: " + e.Message);
            }
        }

        /// <summary>
        /// Blocks the calling thread until the server's asynchronous shutdown has finished.
        /// </summary>
        public void StopRpcServer()
        {
            if (server != null)
                server.ShutdownAsync().Wait();
        }

        /// <summary>
        /// One channel shared by all four client wrappers that ConnectRpcClient creates.
        /// </summary>
        Channel grpcChannel;
        /// <summary>
        /// A null or empty ip targets this machine's own address. Four client wrappers sharing one
        /// channel are appended to m_grpcServices, where GetService finds them by type.
        /// </summary>
        public void ConnectRpcClient(string ip, int port)
        {
            grpcChannel = new Channel((string.IsNullOrEmpty(ip) ? DeviceUtils.GetLocalIPAddress() : ip) + ":" + port, ChannelCredentials.Insecure);
            m_grpcServices.Add(new EquipmentProtoServiceClient(api, grpcChannel));
            m_grpcServices.Add(new ScenarioProtoServiceClient(api, grpcChannel));
            m_grpcServices.Add(new EntityProtoServiceClient(api, grpcChannel));
            m_grpcServices.Add(new MathProtoServiceClient(grpcChannel));
        }

        /// <summary>
        /// Waits for the channel to close, then forgets all client wrappers. GetService returns
        /// default until ConnectRpcClient runs again.
        /// </summary>
        public void DisconnectRpcClient()
        {
            if (grpcChannel != null)
                grpcChannel.ShutdownAsync().Wait();
            m_grpcServices.Clear();
        }

        /// <summary>
        /// Returns the first registered client whose runtime type is assignable to T, checked in
        /// insertion order, so T may be an interface. With no match the result is default, which is
        /// null for reference types.
        /// </summary>
        public T GetService<T>() where T : IBaseLorvafenService
        {
            for (int i = 0; i < m_grpcServices.Count; i++)
                if (m_grpcServices[i] is T)
                    return (T)m_grpcServices[i];
            return default;
        }

        /// <summary>
        /// Written at the start of every outgoing frame. When reading, only its length is used, to
        /// find the event type at offset 4.
        /// </summary>
        private readonly byte[] MessageBegin = new byte[] { (byte)'M', (byte)'A', (byte)'D', (byte)'A' };  //Start of Packet byte
        /// <summary>
        /// Client wrappers added by ConnectRpcClient and cleared by DisconnectRpcClient.
        /// </summary>
        private List<IBaseLorvafenService> m_grpcServices = new List<IBaseLorvafenService>();
        /// <summary>
        /// Timed polls, at most one per EventType. Update advances them and Shutdown clears them.
        /// </summary>
        private List<EventPoll> m_eventsPolled = new List<EventPoll>();
        /// <summary>
        /// Bytes received but not yet cut into frames. After each OnSocketReceivedData call it
        /// holds either fewer than 10 bytes or the start of a frame whose payload has not fully
        /// arrived.
        /// </summary>
        private byte[] m_receivedData = new byte[0];

        /// <summary>
        /// Both coordinate systems start as left-handed Y-up with degrees and ZYX rotation order.
        /// orientationType is not set here and keeps its default value.
        /// </summary>
        public ProtobufLorvafenMessageDispatcherSystem(Network.ISocketSystem socketSystem, Scenario.ISimulationIDSystem simulationIDSystem)
        {
            m_socketSystem = socketSystem;
            m_simulationIDSystem = simulationIDSystem;

            // Default Values
            m_outputGcs = new CoordinateSystem { system = GlobalCoordinateSystem.LeftHandedYUp, angleType = AngleType.Degrees, rotSeq = RotationSequence.ZYX };
            m_runtimeGcs = new CoordinateSystem { system = GlobalCoordinateSystem.LeftHandedYUp, angleType = AngleType.Degrees, rotSeq = RotationSequence.ZYX };
        }

        /// <summary>
        /// Uses the caller's runtime and output coordinate systems instead of the defaults above.
        /// </summary>
        public ProtobufLorvafenMessageDispatcherSystem(Network.ISocketSystem socketSystem, Scenario.ISimulationIDSystem simulationIDSystem, CoordinateSystem runtimeGcs, CoordinateSystem outputGcs)
        {
            m_socketSystem = socketSystem;
            m_simulationIDSystem = simulationIDSystem;
            m_runtimeGcs = runtimeGcs;
            m_outputGcs = outputGcs;
        }

        /// <summary>
        /// Builds the protobuf counterpart of message and sends it as one frame. The case is picked
        /// by message.eventType and casts message to the matching class, so a message whose
        /// eventType disagrees with its class throws InvalidCastException.
        /// </summary>
        public void Dispatch(ILorvafenMessage message)
        {
            IMessage protoMsg = null;
            // Send time, used by the cases that carry no time of their own: weapon fire,
            // suppression, reloads, spawn, safety, weapon-up and identities. Other cases copy the
            // message's own when.
            Timestamp when = Global.DateTime.Now().GetTimeStamp();
            switch (message.eventType)
            {
                case EventType.SetHighlight:
                    SetHighlightMessage highlightMsg = (SetHighlightMessage)message;
                    // Most cases send entities through GetEntity. EnterArea, EntityUpdate(s),
                    // EntitySpawn and weapon fire use GetEntityTransform instead, which also
                    // carries position and rotation converted into the output system.
                    protoMsg = new Protobuf.SetHighlightMessage
                    {
                        Entity = highlightMsg.entity.GetEntity(api.entitySystem, m_simulationIDSystem),
                        IsHighlighted = highlightMsg.isHighlighted,
                        When = highlightMsg.when.GetTimeStamp(),
                    };
                    break;
                case EventType.EnterArea:
                    EnterAreaMessage enterAreaMsg = (EnterAreaMessage)message;
                    protoMsg = new Protobuf.EnterAreaMessage
                    {
                        Entity = GetEntityTransform(enterAreaMsg.entity),
                        Area = GetEntityTransform(enterAreaMsg.area),
                        When = enterAreaMsg.when.GetTimeStamp(),
                    };
                    break;
                case EventType.SimulationState:
                    SimulationStateMessage simStateMsg = (SimulationStateMessage)message;
                    protoMsg = new Protobuf.SimulationStateMessage
                    {
                        State = simStateMsg.state.ParseEnum<SimulationStateType>(),
                        When = simStateMsg.when.GetTimeStamp()
                    };
                    break;
                case EventType.EntityUpdate:
                    EntityUpdateMessage entityUpdateMsg = (EntityUpdateMessage)message;
                    protoMsg = new Protobuf.EntityUpdateMessage
                    {
                        Entity = GetEntityTransform(entityUpdateMsg.entity),
                        Health = entityUpdateMsg.health.GetEntityHealth()
                    };
                    break;
                case EventType.EntityUpdates:
                    EntityUpdatesMessage entityUpdatesMessage = (EntityUpdatesMessage)message;
                    protoMsg = new Protobuf.EntityUpdatesMessage
                    {
                        Updates = { GetEntityUpdateMessages(entityUpdatesMessage.updates) },
                        When = entityUpdatesMessage.when.GetTimeStamp()
                    };
                    break;
                case EventType.WeaponMalfunction:
                    WeaponMalfunctionMessage weaponMalMsg = (WeaponMalfunctionMessage)message;
                    protoMsg = new Protobuf.WeaponMalfunctionMessage
                    {
                        FiringEntity = weaponMalMsg.firingEntity.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Weapon = weaponMalMsg.weapon.GetEntity(api.entitySystem, m_simulationIDSystem),
                        When = weaponMalMsg.when.GetTimeStamp()
                    };
                    break;
                case EventType.SetEntityPosition:
                    SetEntityPositionMessage positionMsg = (SetEntityPositionMessage)message;
                    protoMsg = new Protobuf.SetEntityPositionMessage
                    {
                        Entity = positionMsg.entity.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Position = GetProtoPosition(positionMsg.position),
                        When = positionMsg.when.GetTimeStamp(),
                    };
                    break;
                case EventType.SetWeather:
                    SetWeatherMessage weatherMsg = (SetWeatherMessage)message;
                    protoMsg = new Protobuf.SetWeatherMessage
                    {
                        Weather = weatherMsg.weather.ParseEnum<Protobuf.WeatherType>(),
                        When = weatherMsg.when.GetTimeStamp()
                    };
                    break;
                case EventType.SetTimeOfDay:
                    SetTimeOfDayMessage timeMessage = (SetTimeOfDayMessage)message;
                    protoMsg = new Protobuf.SetTimeOfDayMessage
                    {
                        TimeOfDay = timeMessage.timeOfDay.dateTime.ToUniversalTime().ToTimestamp()
                    };
                    break;
                case EventType.DisplayFeedback:
                    DisplayFeedBackMessage displayFeedback = (DisplayFeedBackMessage)message;
                    protoMsg = new Protobuf.DisplayFeedBackMessage
                    {
                        FeedbackMessage = displayFeedback.feedbackMessage,
                        Duration = displayFeedback.duration,
                        When = displayFeedback.when.GetTimeStamp()
                    };
                    break;
                case EventType.EntityFireWeapon:
                    Events.AttackResultCalculatedEvent entityFireWeaponMsg = (Events.AttackResultCalculatedEvent)message;
                    // The fire and suppression messages are built by the public helpers further
                    // down, stamped with the send time.
                    protoMsg = GetProtoFireWeaponMessage(entityFireWeaponMsg, when);
                    break;
                case EventType.EntityUseObject:
                    EntityUseObjectMessage entityUseObjectMessage = (EntityUseObjectMessage)message;
                    protoMsg = new Protobuf.EntityUseObjectMessage
                    {
                        Entity = entityUseObjectMessage.entity.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Obj = entityUseObjectMessage.obj.GetEntity(api.entitySystem, m_simulationIDSystem),
                        When = entityUseObjectMessage.when.GetTimeStamp()
                    };
                    break;
                case EventType.EntityRepairObject:
                    EntityRepairObjectMessage entityRepairObjectMessage = (EntityRepairObjectMessage)message;
                    protoMsg = new Protobuf.EntityRepairObjectMessage
                    {
                        Entity = entityRepairObjectMessage.entity.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Repaired = entityRepairObjectMessage.repaired.GetEntity(api.entitySystem, m_simulationIDSystem),
                        When = entityRepairObjectMessage.when.GetTimeStamp()
                    };
                    break;
                case EventType.EntitySuppress:
                    Events.SuppressiveAttackEvent entitySuppressMessage = (Events.SuppressiveAttackEvent)message;
                    protoMsg = GetProtoSuppressMessage(entitySuppressMessage, when);
                    break;
                case EventType.EntityWeaponReloadStart:
                    Events.WeaponReloadStartedEvent entityWeaponReloadStart = (Events.WeaponReloadStartedEvent)message;
                    protoMsg = new Protobuf.EntityWeaponReloadStartMessage
                    {
                        Entity = entityWeaponReloadStart.reloader.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Weapon = entityWeaponReloadStart.weapon.GetEntity(api.entitySystem, m_simulationIDSystem),
                        When = when
                    };
                    break;
                case EventType.EntityWeaponReloadFinish:
                    Events.WeaponReloadFinishedEvent entityWeaponReloadFinish = (Events.WeaponReloadFinishedEvent)message;
                    protoMsg = new Protobuf.EntityWeaponReloadFinishMessage
                    {
                        Entity = entityWeaponReloadFinish.reloader.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Weapon = entityWeaponReloadFinish.weapon.GetEntity(api.entitySystem, m_simulationIDSystem),
                        When = when
                    };
                    break;
                case EventType.EntitySpawn:
                    Events.EntityCreatedEvent entitySpawn = (Events.EntityCreatedEvent)message;
                    protoMsg = new Protobuf.EntitySpawnMessage
                    {
                        Entity = GetEntityTransform(entitySpawn.entity),
                        When = when
                    };
                    break;
                case EventType.WeaponSafetyToggled:
                    Events.WeaponSafetyToggledEvent weaponSafety = (Events.WeaponSafetyToggledEvent)message;
                    protoMsg = new Protobuf.WeaponSafetyToggledMessage
                    {
                        Owner = weaponSafety.owner.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Weapon = weaponSafety.weapon.GetEntity(api.entitySystem, m_simulationIDSystem),
                        IsOn = weaponSafety.isOn,
                        When = when
                    };
                    break;
                case EventType.WeaponUpToggled:
                    Events.WeaponUpToggledEvent weaponUp = (Events.WeaponUpToggledEvent)message;
                    protoMsg = new Protobuf.WeaponUpToggledMessage
                    {
                        Owner = weaponUp.owner.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Weapon = weaponUp.weapon.GetEntity(api.entitySystem, m_simulationIDSystem),
                        IsUp = weaponUp.isUp,
                        When = when
                    };
                    break;
                case EventType.SpeechAnalyzed:
                    SpeechAnalyzedEvent voiceComm = (SpeechAnalyzedEvent)message;
                    protoMsg = new Protobuf.SpeechAnalyzedMessage
                    {
                        Speaker = voiceComm.speaker.GetEntity(api.entitySystem, m_simulationIDSystem),
                        Text = voiceComm.result.text,
                        Confidence = voiceComm.result.confidence,
                        Filename = voiceComm.result.filename,
                        When = voiceComm.result.timestamp.GetTimeStamp()
                    };
                    break;
                case EventType.EntityIdentity:
                    EntityIdentityMessage identityMsg = (EntityIdentityMessage)message;
                    // A single identity message carries no time at all. The plural form below gets
                    // the send time.
                    protoMsg = GetProtoEntityIdentityMessage(identityMsg);
                    break;
                case EventType.EntityIdentities:
                    EntityIdentitiesMessage identitiesMsg = (EntityIdentitiesMessage)message;
                    protoMsg = new Protobuf.EntityIdentitiesMessage
                    {
                        Msgs = { GetEntityIdentityMessages(identitiesMsg.msgs) },
                        When = when,
                    };
                    break;

            }
            // The local event type is mapped to the protobuf enum for the frame header.
            // SendProtoMessage skips sending entirely while the socket is disconnected.
            SendProtoMessage(message.eventType.ParseEnum<Protobuf.EventType>(), protoMsg);
        }

        /// <summary>
        /// Only the entity reference, the human flag and the role go out. The role is mapped to the
        /// protobuf role enum.
        /// </summary>
        private Protobuf.EntityIdentityMessage GetProtoEntityIdentityMessage(EntityIdentityMessage branelorMsg)
        {
            return new Protobuf.EntityIdentityMessage
            {
                Entity = branelorMsg.entity.GetEntity(api.entitySystem, m_simulationIDSystem),
                IsHuman = branelorMsg.isHuman,
                Role = branelorMsg.role.GetProtoRoleType()
            };
        }

        /// <summary>
        /// Inverse of GetProtoEntityIdentityMessage. The entity is resolved through the simulation
        /// ID system.
        /// </summary>
        private EntityIdentityMessage GetBranelorEntityIdentityMessage(Protobuf.EntityIdentityMessage protoMsg)
        {
            return new EntityIdentityMessage
            {
                entity = protoMsg.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                isHuman = protoMsg.IsHuman,
                role = protoMsg.Role.GetBranelorRoleType()
            };
        }

        /// <summary>
        /// Converts element by element, keeping order. An empty array gives an empty repeated
        /// field.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<Protobuf.EntityIdentityMessage> GetEntityIdentityMessages(EntityIdentityMessage[] identityMessages)
        {
            Google.Protobuf.Collections.RepeatedField<Protobuf.EntityIdentityMessage> entityIdentityMessages = new Google.Protobuf.Collections.RepeatedField<Protobuf.EntityIdentityMessage>();
            for (int i = 0; i < identityMessages.Length; i++)
                entityIdentityMessages.Add(GetProtoEntityIdentityMessage(identityMessages[i]));
            return entityIdentityMessages;
        }

        /// <summary>
        /// Inverse of the method above, keeping order. An empty repeated field gives an empty
        /// array.
        /// </summary>
        private EntityIdentityMessage[] GetBranelorEntityIdentitiesFromProtoMsgs(Google.Protobuf.Collections.RepeatedField<Protobuf.EntityIdentityMessage> identities)
        {
            List<EntityIdentityMessage> entityIdentityMessages = new List<EntityIdentityMessage>();
            for (int i = 0; i < identities.Count; i++)
                entityIdentityMessages.Add(GetBranelorEntityIdentityMessage(identities[i]));
            return entityIdentityMessages.ToArray();
        }

        /// <summary>
        /// Cuts the bytes read into frames by the length in each frame's header and handles them in order; a frame
        /// that a read cuts short waits for the rest of it.
        /// </summary>
        public void OnSocketReceivedData(byte[] data)
        {
            // A null or empty read changes nothing.
            if (data == null || data.Length == 0) return;
            // New bytes are appended to the leftover, so a frame split across reads is joined
            // before parsing.
            m_receivedData = ArrayUtils.Merge(m_receivedData, data);
            int frameLength;
            // Loops while a whole frame is buffered. The && stops offset 6 from being read before
            // 10 bytes exist, and the length is read in machine byte order. For example, 30
            // buffered bytes with length 25 need 35, so they wait. After 20 more arrive, the 50
            // bytes yield one 35-byte frame, and the remaining 15 are tested as the next header.
            while (m_receivedData.Length >= MessageHeaderSize
                && m_receivedData.Length >= (frameLength = MessageHeaderSize + BitConverter.ToInt32(m_receivedData, 6)))
            {
                // Range slicing of an array creates new arrays, so the frame handed on is
                // independent of later reads.
                byte[] frame = m_receivedData[..frameLength];
                m_receivedData = m_receivedData[frameLength..];
                // Frames are handled synchronously and in arrival order. Receive listeners
                // therefore run on whatever thread calls OnSocketReceivedData.
                OnFrameReceived(frame);
            }
        }

        /// <summary>
        /// Turns one complete frame into an ILorvafenMessage and passes it to the receive
        /// listeners.
        /// </summary>
        private void OnFrameReceived(byte[] data)
        {
            IMessage protoMessage = null;
            ILorvafenMessage message = null;
            // The 16-bit value after the marker is cast straight to EventType. Dispatch writes the
            // Protobuf.EventType value, so a type round-trips only where both enums give it the
            // same number.
            EventType eventType = (EventType)BitConverter.ToInt16(data, MessageBegin.Length);

            // Handle Protobuf messages
            switch (eventType)
            {
                // Each case parses bytes 10 to the end into a fresh protobuf message of the
                // matching class, then copies its fields into the local message type.
                case EventType.EnterArea:
                    protoMessage = new Protobuf.EnterAreaMessage();
                    Protobuf.EnterAreaMessage enterAreaMessage = (Protobuf.EnterAreaMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new EnterAreaMessage
                    {
                        entity = enterAreaMessage.Entity.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        area = enterAreaMessage.Area.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        when = new Global.DateTime { dateTime = enterAreaMessage.When.ToDateTime() },
                    };
                    break;
                case EventType.SimulationState:
                    protoMessage = new Protobuf.SimulationStateUpdateMessage();
                    Protobuf.SimulationStateUpdateMessage simulationStateMessage = (Protobuf.SimulationStateUpdateMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new SimulationStateUpdateMessage
                    {
                        state = simulationStateMessage.State,
                        when = new Global.DateTime { dateTime = simulationStateMessage.When.ToDateTime() },
                    };
                    break;
                case EventType.EntityUpdate:
                    protoMessage = new Protobuf.EntityUpdateMessage();
                    Protobuf.EntityUpdateMessage healthUpdateMessage = (Protobuf.EntityUpdateMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new EntityUpdateMessage
                    {
                        entity = healthUpdateMessage.Entity.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        health = healthUpdateMessage.Health.GetEntityHealthFromProtoMsg(),
                    };
                    break;
                case EventType.EntityUpdates:
                    protoMessage = new Protobuf.EntityUpdatesMessage();
                    Protobuf.EntityUpdatesMessage healthUpdatesMessage = (Protobuf.EntityUpdatesMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new EntityUpdatesMessage
                    {
                        updates = GetEntityUpdateFromProtoMsgs(healthUpdatesMessage.Updates),
                        when = new Global.DateTime { dateTime = healthUpdatesMessage.When.ToDateTime() },
                    };
                    break;
                case EventType.WeaponMalfunction:
                    protoMessage = new Protobuf.WeaponMalfunctionMessage();
                    Protobuf.WeaponMalfunctionMessage weaponMalMessage = (Protobuf.WeaponMalfunctionMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new WeaponMalfunctionMessage
                    {
                        weapon = weaponMalMessage.Weapon.GetEntityFromProtoMsg(m_simulationIDSystem),
                        firingEntity = weaponMalMessage.FiringEntity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        when = new Global.DateTime { dateTime = weaponMalMessage.When.ToDateTime() },
                    };
                    break;
                case EventType.SetEntityPosition:
                    protoMessage = new Protobuf.SetEntityPositionMessage();
                    Protobuf.SetEntityPositionMessage setEntityPosMessage = (Protobuf.SetEntityPositionMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new SetEntityPositionMessage
                    {
                        entity = setEntityPosMessage.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        position = GetBranelorPosition(setEntityPosMessage.Position),
                        when = new Global.DateTime { dateTime = setEntityPosMessage.When.ToDateTime() }
                    };
                    break;
                case EventType.SetWeather:
                    protoMessage = new Protobuf.SetWeatherMessage();
                    Protobuf.SetWeatherMessage weatherMesage = (Protobuf.SetWeatherMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new SetWeatherMessage
                    {
                        weather = weatherMesage.Weather.ParseEnum<WeatherType>(),
                        when = new Global.DateTime { dateTime = weatherMesage.When.ToDateTime() },
                    };
                    break;
                case EventType.SetHighlight:
                    protoMessage = new Protobuf.SetHighlightMessage();
                    Protobuf.SetHighlightMessage highlightMsg = (Protobuf.SetHighlightMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new SetHighlightMessage
                    {
                        entity = highlightMsg.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        isHighlighted = highlightMsg.IsHighlighted,
                        when = new Global.DateTime { dateTime = highlightMsg.When.ToDateTime() }
                    };
                    break;
                case EventType.SetTimeOfDay:
                    protoMessage = new Protobuf.SetTimeOfDayMessage();
                    Protobuf.SetTimeOfDayMessage timeMessage = (Protobuf.SetTimeOfDayMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new SetTimeOfDayMessage
                    {
                        timeOfDay = timeMessage.TimeOfDay.GetTimeStampFromProtoMsg()
                    };
                    break;
                case EventType.DisplayFeedback:
                    protoMessage = new Protobuf.DisplayFeedBackMessage();
                    Protobuf.DisplayFeedBackMessage displayFeedback = (Protobuf.DisplayFeedBackMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new DisplayFeedBackMessage
                    {
                        feedbackMessage = displayFeedback.FeedbackMessage,
                        duration = displayFeedback.Duration,
                        when = new Global.DateTime { dateTime = displayFeedback.When.ToDateTime() }
                    };
                    break;
                case EventType.EntityFireWeapon:
                    protoMessage = new Protobuf.EntityFireWeaponMessage();
                    Protobuf.EntityFireWeaponMessage entityFireWeapon = (Protobuf.EntityFireWeaponMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new Events.AttackResultCalculatedEvent()
                    {
                        result = new Combat.AttackResult()
                        {
                            attacker = entityFireWeapon.FiringEntity.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                            weapon = entityFireWeapon.Weapon.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                            isHit = entityFireWeapon.IsHit,
                            isSuppressive = entityFireWeapon.IsSuppressive,
                            attackImpactLocation = GetBranelorPosition(entityFireWeapon.ImpactLocation),
                            attackImpactSurfaceNormal = entityFireWeapon.ImpactSurfaceNormal.GetBranelorVector(),
                            receiver = entityFireWeapon.Target.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                            id = entityFireWeapon.Id
                        },
                    };
                    break;
                case EventType.EntityUseObject:
                    protoMessage = new Protobuf.EntityUseObjectMessage();
                    Protobuf.EntityUseObjectMessage entityUseObjectMessage = (Protobuf.EntityUseObjectMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new EntityUseObjectMessage()
                    {
                        entity = entityUseObjectMessage.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        obj = entityUseObjectMessage.Obj.GetEntityFromProtoMsg(m_simulationIDSystem),
                        when = new Global.DateTime { dateTime = entityUseObjectMessage.When.ToDateTime() }
                    };
                    break;
                case EventType.EntityRepairObject:
                    protoMessage = new Protobuf.EntityRepairObjectMessage();
                    Protobuf.EntityRepairObjectMessage entityRepairObjectMessage = (Protobuf.EntityRepairObjectMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new EntityRepairObjectMessage()
                    {
                        entity = entityRepairObjectMessage.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                        repaired = entityRepairObjectMessage.Repaired.GetEntityFromProtoMsg(m_simulationIDSystem),
                        when = new Global.DateTime { dateTime = entityRepairObjectMessage.When.ToDateTime() }
                    };
                    break;
                case EventType.SpeechAnalyzed:
                    protoMessage = new Protobuf.SpeechAnalyzedMessage();
                    Protobuf.SpeechAnalyzedMessage voiceComm = (Protobuf.SpeechAnalyzedMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new SpeechAnalyzedEvent()
                    {
                        speaker = voiceComm.Speaker.GetEntityFromProtoMsg(m_simulationIDSystem),
                        result = new Speech.SpeechAnalysisResult()
                        {
                            filename = voiceComm.Filename,
                            confidence = voiceComm.Confidence,
                            text = voiceComm.Text,
                            timestamp = voiceComm.When.GetTimeStampFromProtoMsg()
                        }
                    };
                    break;
                case EventType.EntityIdentity:
                    protoMessage = new Protobuf.EntityIdentityMessage();
                    Protobuf.EntityIdentityMessage entityIdentityMsg = (Protobuf.EntityIdentityMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    // Reuses the same single-identity conversion that the plural case applies to
                    // each element.
                    message = GetBranelorEntityIdentityMessage(entityIdentityMsg);
                    break;
                case EventType.EntityIdentities:
                    protoMessage = new Protobuf.EntityIdentitiesMessage();
                    Protobuf.EntityIdentitiesMessage entityIdentitiesMsg = (Protobuf.EntityIdentitiesMessage)TextUtils.GetProtobufMessage(
                        protoMessage, data, MessageHeaderSize, data.Length - MessageHeaderSize);
                    message = new EntityIdentitiesMessage
                    {
                        msgs = GetBranelorEntityIdentitiesFromProtoMsgs(entityIdentitiesMsg.Msgs),
                    };
                    break;
                // Types without a case log here, including the outbound-only suppression, reload,
                // spawn, safety and weapon-up types. They then log again below, because message
                // stays null.
                default:
                    Logger.LogErrorFormat("Unhandled ProtoMessageType {0}", eventType);
                    break;
            }

            // A message reaches the listeners only when a case built it.
            if (message != null)
            {
                m_onReceiveLorvafenMessageListener?.Invoke(message);
            }
            else
            {
                Logger.LogErrorFormat("Failed to parse LorvafenMessage {0}", eventType);
            }
        }

        /// <summary>
        /// Built-in listener registered in Init. Only DisplayFeedback triggers a popup, and only
        /// when a popup system is registered; every other type is left alone.
        /// </summary>
        private void HandleLorvafenMessage(ILorvafenMessage msg)
        {
            if (msg.eventType == EventType.DisplayFeedback)
            {
                DisplayFeedBackMessage displayFeedback = (DisplayFeedBackMessage)msg;
                // The popup system is looked up on every feedback message, not cached in Init.
                UI.IPopUpMessageSystem popUpMessageSystem = api.systemAccessor.GetSystem<UI.IPopUpMessageSystem>();
                if (popUpMessageSystem != null)
                    popUpMessageSystem.Show(displayFeedback.feedbackMessage, displayFeedback.duration);
            }
        }

        /// <summary>
        /// Builds local update messages from the protobuf list in order, keeping only each
        /// transform's entity and the health.
        /// </summary>
        private EntityUpdateMessage[] GetEntityUpdateFromProtoMsgs(Google.Protobuf.Collections.RepeatedField<Protobuf.EntityUpdateMessage> updates)
        {
            List<EntityUpdateMessage> msgs = new List<EntityUpdateMessage>();
            for (int i = 0; i < updates.Count; i++)
            {
                msgs.Add(new EntityUpdateMessage()
                {
                    entity = updates[i].Entity.Entity.GetEntityFromProtoMsg(m_simulationIDSystem),
                    health = updates[i].Health.GetEntityHealthFromProtoMsg()
                });
            }
            return msgs.ToArray();
        }

        #region To Protobuf Methods
        /// <summary>
        /// Listeners are combined into one multicast delegate and called in the order added. Adding
        /// the same listener twice makes it run twice per message.
        /// </summary>
        public void AddOnReceiveLorvafenMessage(OnReceiveLorvafenMessage listener)
        {
            m_onReceiveLorvafenMessageListener += listener;
        }

        /// <summary>
        /// Writes the marker, a 2-byte type, a 4-byte payload length and the payload, matching what
        /// OnSocketReceivedData reads. For example, a 25-byte payload makes a frame of 4 + 2 + 4 +
        /// 25 = 35 bytes. Nothing is queued while the socket is disconnected.
        /// </summary>
        private void SendProtoMessage(Protobuf.EventType type, IMessage msg)
        {
            if (!m_socketSystem.isConnected) return;
            byte[] eventType = BitConverter.GetBytes((short)type);
            byte[] data = msg.GetBytes();
            byte[] dataLength = BitConverter.GetBytes(data.Length);
            byte[] merge = ArrayUtils.Merge(MessageBegin, eventType);
            byte[] protoBufMessage = ArrayUtils.Merge(ArrayUtils.Merge(merge, dataLength), data);
            // Send failures are caught and ignored, so the caller is never told that a message was
            // not sent.
            try
            {
                m_socketSystem.Send(protoBufMessage);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every entity, including the target, goes out as a full transform. The impact point is
        /// converted into the output system; the normal is passed through GetProtoVector unchanged
        /// here.
        /// </summary>
        public Protobuf.EntityFireWeaponMessage GetProtoFireWeaponMessage(Events.AttackResultCalculatedEvent entityFireWeaponMessage, Timestamp when)
        {
            return new Protobuf.EntityFireWeaponMessage
            {
                FiringEntity = GetEntityTransform(entityFireWeaponMessage.result.attacker),
                Weapon = GetEntityTransform(entityFireWeaponMessage.result.weapon),
                ImpactLocation = GetProtoPosition(entityFireWeaponMessage.result.attackImpactLocation),
                ImpactSurfaceNormal = entityFireWeaponMessage.result.attackImpactSurfaceNormal.GetProtoVector(),
                IsHit = entityFireWeaponMessage.result.isHit,
                IsSuppressive = entityFireWeaponMessage.result.isSuppressive,
                Target = GetEntityTransform(entityFireWeaponMessage.result.receiver),
                When = when,
                Id = entityFireWeaponMessage.result.id
            };
        }

        /// <summary>
        /// Target and attacker go out through GetEntity, and the suppression point is converted
        /// into the output system.
        /// </summary>
        public Protobuf.EntitySuppressMessage GetProtoSuppressMessage(Events.SuppressiveAttackEvent setEntitySuppressMessage, Timestamp when)
        {
            return new Protobuf.EntitySuppressMessage
            {
                Target = setEntitySuppressMessage.target.GetEntity(api.entitySystem, m_simulationIDSystem),
                Suppression = setEntitySuppressMessage.suppression,
                SuppressionChange = setEntitySuppressMessage.suppressionChange,
                When = when,
                Attacker = setEntitySuppressMessage.attacker.GetEntity(api.entitySystem, m_simulationIDSystem),
                Id = setEntitySuppressMessage.id,
                SuppressionPoint = GetProtoPosition(setEntitySuppressMessage.suppressionPoint)
            };
        }

        /// <summary>
        /// Converts through the double-precision Vector3d and narrows back to float for the
        /// message.
        /// </summary>
        private Protobuf.Vector3 GetProtoPosition(Vector3 pos)
        {
            Vector3 outPos = (Vector3)m_geoPosSystem.ConvertSystem(runtimeGcs, (Vector3d)pos, outputGcs);
            return new Protobuf.Vector3
            {
                X = outPos.x,
                Y = outPos.y,
                Z = outPos.z,
            };
        }

        /// <summary>
        /// Produces the rotation vector for the wire according to the output system's
        /// orientationType. pos is needed only for the ECEF branch.
        /// </summary>
        private Protobuf.Vector3 GetProtoRotation(Vector3 pos, Quaternion rot)
        {
            Vector3 rotInput = Vector3.zero;
            // For ECEF output, the quaternion is first turned into Euler angles in the runtime
            // sequence and angle units. The geo-reference system then turns those into an ECEF
            // orientation at the entity's position, in the output angle units.
            if (m_outputGcs.orientationType == OrientationType.ECEF)
            {
                Vector3 eulerOrient = Vector3.zero;
                // Custom sequences go through m_customQuatToEulerConversionFunc, so it must be set
                // whenever runtimeRotSeq is Custom.
                if (runtimeRotSeq == RotationSequence.Custom)
                {
                    eulerOrient = m_customQuatToEulerConversionFunc(rot);
                }
                else
                {
                    eulerOrient = MathDefines.QuatToEuler(rot, runtimeRotSeq, runtimeAngleType == AngleType.Radians);
                }

                rotInput = m_geoPosSystem.GetEcefOrientation(m_runtimeGcs.system, pos, OrientationType.Euler, eulerOrient, outputAngleType);
            }
            else if (m_outputGcs.orientationType == OrientationType.Euler)
            {
                if (runtimeRotSeq == RotationSequence.Custom)
                {
                    rotInput = m_customQuatToEulerConversionFunc(rot);
                }
                else
                {
                    rotInput = MathDefines.QuatToEuler(rot, runtimeRotSeq, runtimeAngleType == AngleType.Radians);
                }
                // The value sent is the quaternion decomposed in the output sequence and output
                // angle units.
                rotInput = MathDefines.QuatToEuler(rot, outputRotSeq, outputAngleType == AngleType.Radians);
            }
            else
            {
                // Any other orientation type logs an error and sends the zero vector set above.
                Logger.LogError("Unhandled proto rotation conversion");
            }

            return rotInput.GetProtoVector();
        }

        /// <summary>
        /// Inverse of GetProtoPosition: wire coordinates are converted from the output system into
        /// the runtime system.
        /// </summary>
        private Vector3 GetBranelorPosition(Protobuf.Vector3 pos)
        {
            Vector3 inPos = new Vector3
            {
                x = pos.X,
                y = pos.Y,
                z = pos.Z,
            };
            inPos = (Vector3)m_geoPosSystem.ConvertSystem(outputGcs, (Vector3d)inPos, runtimeGcs);
            return inPos;
        }

        /// <summary>
        /// Packs an entity's engine ID, simulation ID and name with its position and rotation, both
        /// converted for the wire.
        /// </summary>
        public Protobuf.EntityTransform GetEntityTransform(Global.Entity e)
        {
            // Entity.Null is logged and yields an empty transform, so callers still get an object
            // to put in their message.
            if (e == Global.Entity.Null)
            {
                Logger.LogErrorFormat("Null entity used in GetEntityTransform");
                return new Protobuf.EntityTransform();
            }
            Vector3 pos = api.transformSystem.GetPosition(e);
            Quaternion rot = api.transformSystem.GetRotation(e);
            Scenario.SimulationID simID = m_simulationIDSystem.GetID(e);
            return new Protobuf.EntityTransform
            {
                Entity = new Protobuf.Entity
                {
                    EngineID = (int)e,
                    SimID = simID.id,
                    Name = api.entitySystem.GetName(e)
                },
                Position = GetProtoPosition(pos),
                Rotation = GetProtoRotation(pos, rot)
            };
        }

        /// <summary>
        /// Keeps the input order. An empty array gives an empty repeated field.
        /// </summary>
        private Google.Protobuf.Collections.RepeatedField<Protobuf.EntityUpdateMessage> GetEntityUpdateMessages(EntityUpdateMessage[] entityUpdateMessages)
        {
            Google.Protobuf.Collections.RepeatedField<Protobuf.EntityUpdateMessage> protoUpdateMessages = new Google.Protobuf.Collections.RepeatedField<Protobuf.EntityUpdateMessage>();
            for (int i = 0; i < entityUpdateMessages.Length; i++)
            {
                protoUpdateMessages.Add(new Protobuf.EntityUpdateMessage
                {
                    Entity = GetEntityTransform(entityUpdateMessages[i].entity),
                    Health = entityUpdateMessages[i].health.GetEntityHealth()
                });
            }
            return protoUpdateMessages;
        }
        #endregion

        /// <summary>
        /// Each poll's timer t grows by dt every update and fires once it reaches interval. For
        /// example, with interval 1 and dt 0.4 starting from t 0, the checks see 0, 0.4, 0.8 and
        /// 1.2. The callback therefore runs on the fourth update, and t becomes 0.4. An interval of
        /// 0 or less fires on every update.
        /// </summary>
        public override void Update(float dt)
        {
            base.Update(dt);
            // A List changed during foreach throws, so onPolled callbacks must not add a new poll
            // or remove one inside this loop.
            foreach (var e in m_eventsPolled)
            {
                if (e.t >= e.interval)
                {
                    // The timer restarts before the callback runs. The dt added afterward counts
                    // toward the next interval.
                    e.t = 0;
                    e.onPolled?.Invoke();
                }
                e.t += dt;
            }
        }
    }
}

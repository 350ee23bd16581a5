/*
 * Handles remote gRPC requests that steer the running scenario as a whole: the output coordinate
 * system, trainee feedback, time of day and event polling. It also lists audio clips, human
 * players, agent transforms and cached combat events. Each handler fetches the systems it needs
 * from api.systemAccessor on every call and converts proto values through ProtobufUtils, EnumUtils
 * and the private Convert helper. It then hands the work to the message dispatchers, the event
 * relay system or the time-of-day system. Where a handler checks for a missing system, that case
 * leaves the response at its defaults.
 */
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using Grpc.Core;

using Branelor.Combat;
using Branelor.Gameplay;
using Branelor.Rendering;
using Branelor.Scenario;

using BranelorMath = Branelor.Math;

namespace Branelor.Lorvafen.Protobuf
{
    public class ScenarioProtoService : ScenarioService.ScenarioServiceBase, IBaseLorvafenService
    {
        /// <summary>
        /// Set once by the constructor; the only state the handlers share.
        /// </summary>
        private IApi api;

        public ScenarioProtoService(IApi api)
        {
            this.api = api;
        }

        /// <summary>
        /// Builds the engine CoordinateSystem from its proto form. Angle type, distance unit,
        /// orientation type and rotation sequence are matched by EnumUtils.ParseEnum, and the
        /// global system comes from ProtobufUtils.GetGcsFromProtoMsg.
        /// </summary>
        private BranelorMath.CoordinateSystem Convert(CoordinateSystem protoSystem)
        {
            return new BranelorMath.CoordinateSystem
            {
                angleType        = EnumUtils.ParseEnum<BranelorMath.AngleType>(protoSystem.AngleType),
                distanceUnit     = EnumUtils.ParseEnum<BranelorMath.DistanceUnit>(protoSystem.DistanceUnit),
                orientationType  = EnumUtils.ParseEnum<BranelorMath.OrientationType>(protoSystem.OrientationType),
                rotSeq           = EnumUtils.ParseEnum<BranelorMath.RotationSequence>(protoSystem.RotSeq),
                system           = ProtobufUtils.GetGcsFromProtoMsg(protoSystem.Gcs)
            };
        }

        /// <summary>
        /// Applies the requested output coordinate system to every registered message dispatcher,
        /// each receiving its own converted value; Success is true even when there are no
        /// dispatchers.
        /// </summary>
        public override Task<SetCoordinateSystemResponse> SetOutputCoordinateSystem(SetCoordinateSystemRequest request, ServerCallContext context)
        {
            SetCoordinateSystemResponse response = new SetCoordinateSystemResponse();

            ILorvafenMessageDispatcherSystem[] dispatchers = api.systemAccessor.GetSystems<ILorvafenMessageDispatcherSystem>();
            for (int i = 0; i < dispatchers.Length; i++)
            {
                dispatchers[i].SetOutputCoordinateSystem(Convert(request.System));
            }
            response.Success = true;
            return Task.FromResult(response);
        }

        /// <summary>
        /// Sends a text message or plays audio, to one trainee or to all, through the event relay
        /// system; feedback types other than Text and Audio do nothing.
        /// </summary>
        public override Task<ProvideFeedbackResponse> ProvideFeedback(ProvideFeedbackRequest request, ServerCallContext context)
        {
            ProvideFeedbackResponse response = new ProvideFeedbackResponse();

            // A zero duration is written back into the request as float.MaxValue before use, so a
            // text message sent with Duration 0 gets float.MaxValue; the audio calls take no
            // duration.
            if (request.Duration == 0.0f)
            {
                request.Duration = float.MaxValue;
            }

            Branelor.Entity trainee = Branelor.Entity.Null;
            // Only a specific-trainee request resolves the receiver, and an unknown receiver ends
            // the call before anything is sent.
            if (request.ReceiverType == ReceiverType.SpecificTrainee)
            {
                ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
                trainee = ProtobufUtils.GetEntity(request.Receiver, simulationIDSystem);
                if (trainee == Branelor.Entity.Null) { return Task.FromResult(response); }
            }

            IEventRelaySystem eventRelaySystem = api.systemAccessor.GetSystem<IEventRelaySystem>();
            if (eventRelaySystem == null) { return Task.FromResult(response); }

            if (request.FeedbackType == CommunicationType.Text)
            {
                if(request.ReceiverType == ReceiverType.AllTrainees)
                {
                    eventRelaySystem.SendTextMessage(request.Message, request.Duration);
                }
                else
                {
                    eventRelaySystem.SendTextMessage(trainee, request.Message, request.Duration);
                }
            }
            else if (request.FeedbackType == CommunicationType.Audio)
            {

                if (request.ReceiverType == ReceiverType.AllTrainees)
                {
                    eventRelaySystem.PlayAudio(request.Message, Branelor.Vector3.zero);
                }
                else
                {
                    eventRelaySystem.PlayAudio(trainee, request.Message, Branelor.Vector3.zero);
                }
            }
            
            return Task.FromResult(response);
        }

        /// <summary>
        /// Copies the audio system's clip names into the response; a null array yields an empty
        /// list because the loop condition tests for null before reading Length.
        /// </summary>
        public override Task<GetAudioClipsResponse> GetAudioClips(GetAudioClipsRequest request, ServerCallContext context)
        {
            GetAudioClipsResponse response = new GetAudioClipsResponse();
            string[] clips = api.audioSystem.GetClips();

            for (int i = 0; clips != null && i < clips.Length; i++)
            {
                response.Clips.Add(clips[i]);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Lists entities with both a Human component and a SimulationID, so humans without an ID
        /// are not reported.
        /// </summary>
        public override Task<GetHumanPlayersResponse> GetHumanPlayers(GetHumanPlayersRequest request, ServerCallContext context)
        {
            GetHumanPlayersResponse response = new GetHumanPlayersResponse();

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            EntityComponentSystem entityComponentSystem = api.systemAccessor.GetSystem<EntityComponentSystem>();

            EntityQuery query = entityComponentSystem.GetEntitiesWith(typeof(Human), typeof(SimulationID));

            for (int i = 0; i < query.entities.Length; i++)
            {
                response.Players.Add(ProtobufUtils.GetEntity(query.entities[i], api.entitySystem, simulationIDSystem));
            }

            return Task.FromResult(response);
        }

        public override Task<SetScreenFilterResponse> SetScreenFilter(SetScreenFilterRequest request, ServerCallContext context)
        {
            SetScreenFilterResponse response = new SetScreenFilterResponse();
            IScreenFilterSystem screenFilterSystem = api.systemAccessor.GetSystem<IScreenFilterSystem>();
            return Task.FromResult(response);
        }

        /// <summary>
        /// Returns one transform message per entity with an Agent component, each built by the
        /// protobuf dispatcher's GetEntityTransform. Unlike GetHumanPlayers, no SimulationID is
        /// required for an entity to be included.
        /// </summary>
        public override Task<GetAgentTransformsResponse> GetAgentTransforms(GetAgentTransformsRequest request, ServerCallContext context)
        {
            GetAgentTransformsResponse response = new GetAgentTransformsResponse();

            EntityComponentSystem entityComponentSystem = api.systemAccessor.GetSystem<EntityComponentSystem>();
            ProtobufLorvafenMessageDispatcherSystem protobufLorvafenMessageDispatcherSystem = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
            
            EntityQuery query = entityComponentSystem.GetEntitiesWith(typeof(Agent));

            for (int i = 0; i < query.entities.Length; i++)
            {
                response.Agents.Add(protobufLorvafenMessageDispatcherSystem.GetEntityTransform(query.entities[i]));
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Converts every cached attack-result and suppressive-attack event into proto fire-weapon
        /// and suppress messages through the protobuf dispatcher, stamping each with DateTime.Now()
        /// at conversion; with no event cache both lists stay empty.
        /// </summary>
        public override Task<GetCombatEventsResponse> GetCombatEvents(GetCombatEventsRequest request, ServerCallContext context)
        {
            GetCombatEventsResponse response = new GetCombatEventsResponse();

            Events.IEventCacheSystem eventCacheSystem                            = api.systemAccessor.GetSystem<Events.IEventCacheSystem>();
            ProtobufLorvafenMessageDispatcherSystem protoLorvafenMessageDispatcherSystem   = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
            
            if (eventCacheSystem != null)
            {
                Events.AttackResultCalculatedEvent[] attackEvents = eventCacheSystem.Get<Events.AttackResultCalculatedEvent>(Events.SimulationEventTypes.AttackResultCalculated);
                for (int i = 0; i < attackEvents.Length; i++)
                {
                    response.FireWeaponEvents.Add(protoLorvafenMessageDispatcherSystem.GetProtoFireWeaponMessage(attackEvents[i], ProtobufUtils.GetTimeStamp(DateTime.Now())));
                }
                
                Events.SuppressiveAttackEvent[] suppressEvents = eventCacheSystem.Get<Events.SuppressiveAttackEvent>(Events.SimulationEventTypes.SuppressiveAttack);
                for (int i = 0; i < suppressEvents.Length; i++)
                {
                    response.SuppressEvents.Add(protoLorvafenMessageDispatcherSystem.GetProtoSuppressMessage(suppressEvents[i], ProtobufUtils.GetTimeStamp(DateTime.Now())));
                }
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Only the hour of the requested timestamp reaches the event relay system, e.g. a request
        /// for 14:45 sets hour 14; nothing happens without a relay.
        /// </summary>
        public override Task<SetTimeOfDayResponse> SetTimeOfDay(SetTimeOfDayRequest request, ServerCallContext context)
        {
            SetTimeOfDayResponse response = new SetTimeOfDayResponse();
            DateTime requestedTime = ProtobufUtils.GetTimeStampFromProtoMsg(request.TimeOfDay);

            IEventRelaySystem eventRelaySystem = api.systemAccessor.GetSystem<IEventRelaySystem>();
            if (eventRelaySystem != null)
            {
                eventRelaySystem.SetTimeOfDay(requestedTime.dateTime.Hour);
            }
            return Task.FromResult(response);
        }

        /// <summary>
        /// Reports the time-of-day system's current time and time zone; both stay at proto defaults
        /// when that system is absent.
        /// </summary>
        public override Task<GetTimeOfDayResponse> GetTimeOfDay(GetTimeOfDayRequest request, ServerCallContext context)
        {
            GetTimeOfDayResponse response = new GetTimeOfDayResponse();

            ITimeOfDaySystem timeOfDaySystem = api.systemAccessor.GetSystem<ITimeOfDaySystem>();
            if (timeOfDaySystem != null)
            {
                response.TimeOfDay = ProtobufUtils.GetTimeStamp(timeOfDaySystem.currentTime);
                response.TimeZone = timeOfDaySystem.timeZone;
            }

            return Task.FromResult(response);
        }
        
        /// <summary>
        /// Registers a poll for one event type with request.PollInterval when Poll is true, or
        /// removes the poll for that type otherwise. The proto event type is first mapped to the
        /// engine enum by ProtobufUtils, and without the protobuf dispatcher nothing changes.
        /// </summary>
        public override Task<PollEventResponse> PollEvent(PollEventRequest request, ServerCallContext context)
        {
            PollEventResponse response = new PollEventResponse();

            ProtobufLorvafenMessageDispatcherSystem protoLorvafenMessageDispatcherSystem = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
            if (protoLorvafenMessageDispatcherSystem != null)
            {
                if (request.Poll)
                {
                    protoLorvafenMessageDispatcherSystem.AddEventPoll(ProtobufUtils.GetBranelorLorvafenEventType(request.PollEvent), request.PollInterval);
                }
                else
                {
                    protoLorvafenMessageDispatcherSystem.RemoveEventPoll(ProtobufUtils.GetBranelorLorvafenEventType(request.PollEvent));
                }
            }

            return Task.FromResult(response);
        }
    }
}

/*
 * Adapts the generated gRPC ScenarioService client to IScenarioService. Each method builds one
 * request message, makes the call through the base client on the channel passed to the
 * constructor, and turns any reply into program types. The four feedback methods share
 * ProvideFeedback and differ only in communication type and receiver. Enums and times are
 * converted through EnumUtils and ProtobufUtils.
 */
using Branelor.Scenario;
using Grpc.Core;

namespace Branelor.Lorvafen.Protobuf
{
    /// <summary>
    /// Exposes ScenarioService
    /// </summary>
    public class ScenarioProtoServiceClient : ScenarioService.ScenarioServiceClient, IScenarioService, IBaseLorvafenService
    {
        private IApi api;

        public ScenarioProtoServiceClient(IApi api, ChannelBase channel) : base(channel)
        {
            this.api = api;
        }

        public void ProvideTextFeedback(string message, float duration)
        {
            // With AllTrainees no Receiver is set; the SpecificTrainee overloads put the player's
            // id in Receiver.
            ProvideFeedback(new ProvideFeedbackRequest() { Message = message, Duration = duration, FeedbackType = CommunicationType.Text, ReceiverType = ReceiverType.AllTrainees });
        }

        public void ProvideTextFeedback(string message, float duration, SimulationID player)
        {
            ProvideFeedback(new ProvideFeedbackRequest() { Message = message, Duration = duration, FeedbackType = CommunicationType.Text, ReceiverType = ReceiverType.SpecificTrainee, Receiver = player.id });
        }

        public void ProvideAudioFeedback(string audioClip)
        {
            // For audio, the clip name travels in Message and Duration is left unset.
            ProvideFeedback(new ProvideFeedbackRequest() { Message = audioClip, FeedbackType = CommunicationType.Audio, ReceiverType = ReceiverType.AllTrainees });
        }

        public void ProvideAudioFeedback(string audioClip, SimulationID player)
        {
            ProvideFeedback(new ProvideFeedbackRequest() { Message = audioClip, FeedbackType = CommunicationType.Audio, ReceiverType = ReceiverType.SpecificTrainee, Receiver = player.id });
        }

        public void SetWeather(Branelor.WeatherType weather)
        {
            // The program's WeatherType is converted to the protobuf enum of the same name through
            // EnumUtils.ParseEnum.
            SetWeather(new SetWeatherRequest() { Weather = EnumUtils.ParseEnum<Protobuf.WeatherType>(weather) });
        }

        public void SetTimeOfDay(Branelor.DateTime time)
        {
            SetTimeOfDay(new SetTimeOfDayRequest() { TimeOfDay = ProtobufUtils.GetTimeStamp(time) });
        }

        public string[] GetAudioClips()
        {
            var res = GetAudioClips(new GetAudioClipsRequest());
            // The repeated Clips field is copied into a new array, so an empty reply gives an
            // empty array.
            var clips = new string[res.Clips.Count];
            res.Clips.CopyTo(clips, 0);
            return clips;
        }

        public SimulatedEntity[] GetHumanPlayers()
        {
            var res = GetHumanPlayers(new GetHumanPlayersRequest());
            return ProtobufUtils.GetSimulatedEntities(res.Players);
        }

        public void SetScreenFilter(SimulationID player, Branelor.Rendering.ScreenFilterType type)
        {
            SetScreenFilter(new SetScreenFilterRequest() { Player = player.id, Filter = EnumUtils.ParseEnum<Protobuf.ScreenFilterType>(type) });
        }

        public SimulatedEntity[] GetAgents()
        {
            // Only the entity of each agent transform is carried over.
            var res = GetAgentTransforms(new GetAgentTransformsRequest());
            // One slot per agent, in reply order, which GetSimulatedEntities then converts.
            var agents = new Entity[res.Agents.Count];
            for (int i = 0; i < agents.Length; i++)
                agents[i] = res.Agents[i].Entity;
            return ProtobufUtils.GetSimulatedEntities(agents);
        }
    }
}

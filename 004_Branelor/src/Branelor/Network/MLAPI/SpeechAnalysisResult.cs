using MLAPI.Serialization;
using Branelor.Speech;

namespace Branelor.Network.MLAPI
{
    /// <summary>
    /// The speaker simulation ID travels next to the speech data as a plain int, not as a
    /// SimulationID wrapper.
    /// </summary>
    public class SpeechAnalysisResult : INetworkSerializable
    {
        public Branelor.Speech.SpeechAnalysisResult data;
        public int speakerSimulationID;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // These four fields and the speaker ID must keep the same order on both sides.
            serializer.Serialize(ref data.confidence);
            serializer.Serialize(ref data.filename);
            serializer.Serialize(ref data.speaker);
            serializer.Serialize(ref data.text);
            serializer.Serialize(ref speakerSimulationID);
            // the timestamp is not serialized; it is set to the local time on each side
            data.timestamp = Branelor.DateTime.Now();
        }
    }
}

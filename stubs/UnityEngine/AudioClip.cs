// Stands in for UnityEngine.AudioClip: a named sound of some length.
namespace UnityEngine
{
    /// <summary>
    /// A sound; only its name and length matter here.
    /// </summary>
    public class AudioClip : Object
    {
        public int samples { get; private set; }
        public int channels { get; private set; }
        public int frequency { get; private set; }
        public float length => frequency > 0 ? (float)samples / frequency : 0f;

        /// <summary>
        /// A clip of lengthSamples samples at frequency Hz.
        /// </summary>
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency };
        }
    }
}

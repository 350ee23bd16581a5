// Stands in for UnityEngine.ParticleSystem: no particles; only whether it is playing.
namespace UnityEngine
{
    /// <summary>
    /// A particle effect; Play and Stop set whether it is playing.
    /// </summary>
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public bool isStopped => !isPlaying;

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}

// Stands in for UnityEngine.AudioSource: no audio output; each play is written to the log.
namespace UnityEngine
{
    /// <summary>
    /// Plays clips by logging "AudioSource &lt;object name&gt; plays &lt;clip name&gt;". It counts as playing during the frame
    /// it started and for the clip's length, or until stopped when looping.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private bool m_playing;
        private float m_startTime;
        private int m_startFrame;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;

        public bool isPlaying
        {
            get
            {
                return m_playing && clip != null && (loop || Time.frameCount == m_startFrame || Time.time < m_startTime + clip.length);
            }
        }

        public void Play()
        {
            if (clip == null)
            {
                return;
            }
            Debug.Log("AudioSource " + name + " plays " + clip.name);
            m_playing = true;
            m_startTime = Time.time;
            m_startFrame = Time.frameCount;
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            if (clip != null)
            {
                Debug.Log("AudioSource " + name + " plays " + clip.name);
            }
        }

        public void Stop()
        {
            m_playing = false;
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f)
        {
            if (clip != null)
            {
                Debug.Log("AudioSource One shot audio plays " + clip.name);
            }
        }

        private void OnEnable()
        {
            if (playOnAwake)
            {
                Play();
            }
        }
    }
}

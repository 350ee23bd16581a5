namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Mono Audio Clip Cache bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Utils/Audio Clip List")]
    public class UnityMonoAudioClipCacheWrapper : UnityMonoAudioClipCache
    {
    }
}

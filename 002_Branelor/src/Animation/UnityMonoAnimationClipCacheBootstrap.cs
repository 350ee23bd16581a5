using UnityEngine;

namespace Branelor.Animation
{
    /// <summary>
    /// The scene's animation clips, looked up by name for the animation system's clip lengths.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoAnimationClipCacheBootstrap : UnityListCache<AnimationClip>
    {
    }
}

using UnityEngine;

namespace Branelor.Animation
{
    /// <summary>
    /// An empty menu path keeps this component out of the Add Component menu.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoAnimationClipCache : UnityListCache<AnimationClip>
    {
    }
}

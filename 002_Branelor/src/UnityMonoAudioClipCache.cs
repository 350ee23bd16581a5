/*
 * A UnityListCache for AudioClip assets with no members of its own; the empty AddComponentMenu
 * path hides it from Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor
{
    [AddComponentMenu("")]
    public class UnityMonoAudioClipCache : UnityListCache<AudioClip>
    {
    }
}

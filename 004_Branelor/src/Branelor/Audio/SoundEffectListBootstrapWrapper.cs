/*
 * Lists the inherited sound effect list bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Audio
{
    [AddComponentMenu("Call to Action/Audio/Sound Effect List")]
    public class SoundEffectListBootstrapWrapper : SoundEffectListBootstrap { }
}

/*
 * Lists the inherited animation system bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Animation
{
    [AddComponentMenu("Call to Action/Animation/Unity Mono Animation System")]
    public class UnityMonoAnimationSystemBootstrapWrapper : UnityMonoAnimationSystemBootstrap { }
}

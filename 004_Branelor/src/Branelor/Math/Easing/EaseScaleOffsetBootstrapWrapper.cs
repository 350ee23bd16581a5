/*
 * Lists the inherited scale-offset easing bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Math.Easing
{
    [AddComponentMenu("Call to Action/Math/Easing/Ease Scale Offset")]
    public class EaseScaleOffsetBootstrapWrapper : EaseScaleOffsetBootstrap { }
}

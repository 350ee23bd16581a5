using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Gives this GameObject's entity the EaseScaleOffset component set in the inspector; the easing system starts it.
    /// </summary>
    [AddComponentMenu("")]
    public class EaseScaleOffsetBootstrap : EntityDataBootstrap<EaseScaleOffset> {}
}

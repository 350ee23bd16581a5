using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Gives this GameObject's entity the EaseRotationOffset component set in the inspector; the easing system starts it.
    /// </summary>
    [AddComponentMenu("")]
    public class EaseRotationOffsetBootstrap : EntityDataBootstrap<EaseRotationOffset> {}
}

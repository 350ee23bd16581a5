using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Gives this GameObject's entity the EasePositionOffset component set in the inspector; the easing system starts it.
    /// </summary>
    [AddComponentMenu("")]
    public class EasePositionOffsetBootstrap : EntityDataBootstrap<EasePositionOffset> {}
}

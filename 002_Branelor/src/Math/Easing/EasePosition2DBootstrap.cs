using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Gives this GameObject's entity the EasePosition2D component set in the inspector; the easing system starts it.
    /// </summary>
    [AddComponentMenu("")]
    public class EasePosition2DBootstrap : EntityDataBootstrap<EasePosition2D> {}
}

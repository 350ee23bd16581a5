using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Gives this GameObject's entity the EasePosition component set in the inspector; the easing system starts it.
    /// </summary>
    [AddComponentMenu("")]
    public class EasePositionBootstrap : EntityDataBootstrap<EasePosition> {}
}

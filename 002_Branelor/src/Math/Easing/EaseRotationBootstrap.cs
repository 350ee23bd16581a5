using UnityEngine;

namespace Branelor.Math.Easing
{
    /// <summary>
    /// Gives this GameObject's entity the EaseRotation component set in the inspector; the easing system starts it.
    /// </summary>
    [AddComponentMenu("")]
    public class EaseRotationBootstrap : EntityDataBootstrap<EaseRotation> {}
}

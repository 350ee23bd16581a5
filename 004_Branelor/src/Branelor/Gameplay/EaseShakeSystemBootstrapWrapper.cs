/*
 * Lists the inherited ease shake bootstrap, unchanged, under Math/Easing in Unity's menu.
 */
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("Call to Action/Math/Easing/Ease Shake System")]
    public class EaseShakeSystemBootstrapWrapper : EaseShakeSystemBootstrap { }
}

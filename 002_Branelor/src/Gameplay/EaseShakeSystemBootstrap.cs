/*
 * Builds an EaseShakeSystem from two dependencies, a transform system and an easing system, each
 * obtained from the bootstrap component on a referenced GameObject with the same accessor and
 * conversion arguments. The result is exposed as IShakeSystem.
 */
using Branelor.Math.Easing;
using UnityEngine;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class EaseShakeSystemBootstrap : SystemBootstrap<EaseShakeSystem>,
        ISystemBootstrap<IShakeSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;

        [TypeConstraint(typeof(ISystemBootstrap<IEasingSystem>))]
        public GameObject easingSystem;

        override protected EaseShakeSystem CreateSystem(ISystemAccessSystem systemAccessor,
            IEntityConversionSystem conversionSystem)
        {
            // Dependencies are resolved at creation time; both fields must reference objects that
            // carry a matching bootstrap component, because the GetComponent result is used
            // directly.
            return new EaseShakeSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem), 
                easingSystem.GetComponent<ISystemBootstrap<IEasingSystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        IShakeSystem ISystemBootstrap<IShakeSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

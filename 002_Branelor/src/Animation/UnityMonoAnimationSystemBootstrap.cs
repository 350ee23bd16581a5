/*
 * Passes the inspector-assigned clip cache into the new animation system. An unassigned cache is
 * allowed, because the system's Init then finds one in the scene.
 */
using UnityEngine;

namespace Branelor.Animation
{
    /// <summary>
    /// Creates the Animator-driven animation system, exposed as IAnimationSystem to other
    /// bootstraps.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoAnimationSystemBootstrap : SystemBootstrap<UnityMonoAnimationSystem>, ISystemBootstrap<IAnimationSystem>
    {
        public UnityMonoAnimationClipCacheBootstrap m_clipCache;

        protected override UnityMonoAnimationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoAnimationSystem(m_clipCache);
        }

        IAnimationSystem ISystemBootstrap<IAnimationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Other bootstraps receive this system as IAnimationSystem through this method.
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

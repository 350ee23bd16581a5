/*
 * Creates a UnityMonoMaterialSystem with the inspector-assigned cache and exposes it as
 * IMaterialSystem. If the field is empty, null reaches the constructor and the system's Init
 * searches the scene for a cache.
 */
using UnityEngine;

namespace Branelor.Rendering
{
    [AddComponentMenu("")]
    public class UnityMonoMaterialSystemBootstrap : SystemBootstrap<UnityMonoMaterialSystem>,
        ISystemBootstrap<IMaterialSystem>
    {
        public UnityMaterialCache m_materialCache;

        protected override UnityMonoMaterialSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoMaterialSystem(m_materialCache);
        }

        IMaterialSystem ISystemBootstrap<IMaterialSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

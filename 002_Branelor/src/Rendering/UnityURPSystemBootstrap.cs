/*
 * Creates a parameterless UnityURPSystem and exposes it as IRenderPipelineSystem through an
 * explicit getter that delegates to GetOrCreateSystem.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace Branelor.Rendering
{
    [AddComponentMenu("")]
    public class UnityURPSystemBootstrap : SystemBootstrap<UnityURPSystem>,
        ISystemBootstrap<IRenderPipelineSystem>
    {

        protected override UnityURPSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityURPSystem();
        }

        IRenderPipelineSystem ISystemBootstrap<IRenderPipelineSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

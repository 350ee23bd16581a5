/*
 * Creates the legacy input system, which takes no settings, and hands it through GetOrCreateSystem
 * to bootstraps that ask for IInputSystem.
 */
using UnityEngine;

namespace Branelor.Input
{
    /// <summary>
    /// Builds the input system on Unity's legacy input manager.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoLegacyInputSystemBootstrap : SystemBootstrap<UnityMonoLegacyInputSystem>, ISystemBootstrap<IInputSystem>
    {
        protected override UnityMonoLegacyInputSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoLegacyInputSystem();
        }

        IInputSystem ISystemBootstrap<IInputSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Returning it as IInputSystem lets other bootstraps use it without knowing the legacy
            // type.
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

/*
 * Bootstrap component that creates a parameterless ToastPopUpMessageSystem and exposes it as the
 * IPopUpMessageSystem, routing interface requests through GetOrCreateSystem.
 */
using UnityEngine;
using Branelor;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class ToastPopUpMessageSystemBootstrap
		: SystemBootstrap<ToastPopUpMessageSystem>
			, ISystemBootstrap<IPopUpMessageSystem> {

		protected override ToastPopUpMessageSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return new ToastPopUpMessageSystem();
		}

		IPopUpMessageSystem ISystemBootstrap<IPopUpMessageSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor, conversionSystem);
		}
	}
} // Branelor.UI

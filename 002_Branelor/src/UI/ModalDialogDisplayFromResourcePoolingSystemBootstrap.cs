/*
 * Bootstrap component that builds a ModalDialogDisplayFromResourcePoolingSystem from its inspector
 * fields and exposes it as an IModalDialogDisplaySystem. The entity system it needs comes from
 * another GameObject's bootstrap, and the two resource names and the pool size pass through
 * unchanged.
 */
using UnityEngine;
using Branelor;

namespace Branelor.UI {
	[AddComponentMenu("")]
	public class ModalDialogDisplayFromResourcePoolingSystemBootstrap
		: SystemBootstrap<ModalDialogDisplayFromResourcePoolingSystem>
		, ISystemBootstrap<IModalDialogDisplaySystem> {

		public string singleButtonDialogResource = "SingleButtonModalDialogMenu";
		public string doubleButtonDialogResource = "DoubleButtonModalDialogMenu";
		public int poolSize = 3;
		/// <summary>
		/// Must reference a GameObject whose bootstrap provides an IEntitySystem; CreateSystem
		/// resolves it through GetSystemFromGo.
		/// </summary>
		[TypeConstraint(typeof(ISystemBootstrap<IEntitySystem>))]
		public GameObject entitySystem;

		protected override ModalDialogDisplayFromResourcePoolingSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return new ModalDialogDisplayFromResourcePoolingSystem(
				GetSystemFromGo<IEntitySystem>(entitySystem, systemAccessor, conversionSystem),
				singleButtonDialogResource, doubleButtonDialogResource,
				poolSize
			);
		}

		/// <summary>
		/// Interface requests go through GetOrCreateSystem instead of calling CreateSystem
		/// directly.
		/// </summary>
		IModalDialogDisplaySystem ISystemBootstrap<IModalDialogDisplaySystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor, conversionSystem);
		}
	}
} // Branelor.UI

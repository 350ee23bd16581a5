/*
 * Builds an EntityDataMenuDisplaySystem from a scene menu object and a reference point, and
 * exposes it as IEntityDataDisplaySystem through the inherited GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.UI
{
	[AddComponentMenu("")]
	public class EntityDataMenuDisplaySystemBootstrap 
		: SystemBootstrap<EntityDataMenuDisplaySystem>, ISystemBootstrap<IEntityDataDisplaySystem>
	{
		/// <summary>
		/// This object must carry a component implementing IEntityDataDisplayMenu; otherwise
		/// GetComponent gives the system null.
		/// </summary>
		[TypeConstraint(typeof(IEntityDataDisplayMenu))]
		public GameObject m_displayMenu;
		public ReferencePointType m_uiDisplayRefPoint = ReferencePointType.Right_Hand;

		public IEntityDataDisplaySystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return GetOrCreateSystem(systemAccessor, conversionSystem);
		}

		protected override EntityDataMenuDisplaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
		{
			return new EntityDataMenuDisplaySystem(m_displayMenu.GetComponent<IEntityDataDisplayMenu>(), m_uiDisplayRefPoint);
		}
	}
}

/*
 * Builds an EntityCombatEventTextDisplaySystem and hands it out as an
 * IEntityEventTextDisplaySystem. GetSystem goes through the inherited GetOrCreateSystem, and the
 * CreateSystem override supplies the instance it builds.
 */
using UnityEngine;

namespace Branelor.UI
{
    [AddComponentMenu("")]
    public class EntityCombatEventTextDisplaySystemBootstrap
        : SystemBootstrap<EntityCombatEventTextDisplaySystem>, ISystemBootstrap<IEntityEventTextDisplaySystem>
    {
		/// <summary>
		/// This object must carry a component implementing IEntityEventTextDisplayMenu, which
		/// CreateSystem fetches with GetComponent.
		/// </summary>
		[TypeConstraint(typeof(IEntityEventTextDisplayMenu))]
		public GameObject displayMenuInternal;

        public ReferencePointType displayRefPoint = ReferencePointType.Right_Hand;

        public IEntityEventTextDisplaySystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override EntityCombatEventTextDisplaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // If the object lacks that interface, GetComponent returns null and the system is
            // built with a null menu.
            return new EntityCombatEventTextDisplaySystem(displayRefPoint, displayMenuInternal.GetComponent<IEntityEventTextDisplayMenu>());
        }
    }
}

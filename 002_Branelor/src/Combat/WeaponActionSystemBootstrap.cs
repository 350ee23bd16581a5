/*
 * Builds a WeaponActionSystem around an equipment system obtained from another bootstrap, and
 * serves it as IWeaponActionSystem to the relay bootstraps.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class WeaponActionSystemBootstrap : SystemBootstrap<WeaponActionSystem>, ISystemBootstrap<IWeaponActionSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<IEquipmentSystem>))]
        public GameObject equipmentSystem;

        public IWeaponActionSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override WeaponActionSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // equipmentSystem must hold an ISystemBootstrap<IEquipmentSystem> component, or
            // GetComponent yields null and this line throws.
            return new WeaponActionSystem(equipmentSystem.GetComponent<ISystemBootstrap<IEquipmentSystem>>().GetSystem(systemAccessor, conversionSystem));
        }
    }
}

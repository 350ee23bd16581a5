/*
 * Creates an EquipmentSystem, then in Init pairs each configured owner object with a weapon
 * bootstrap. Both are turned into entities and passed to Equip.
 */
using System;
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class EquipmentSystemBootstrap : SystemBootstrap<EquipmentSystem>, ISystemBootstrap<IEquipmentSystem>
    {
        /// <summary>
        /// One inspector row naming an owner GameObject and the weapon bootstrap to equip on it.
        /// </summary>
        [Serializable]
        public class EquipmentAttacher
        {
            public GameObject owner;
            public WeaponBootstrap weapon;
        };
        public EquipmentAttacher[] m_equipmentAttachments;

        public IEquipmentSystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override EquipmentSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new EquipmentSystem();
        }

        protected override void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, EquipmentSystem system)
        {
            // The array must be non-null, or foreach throws. Rows are processed in array order.
            foreach( EquipmentAttacher item in m_equipmentAttachments)
            {
                // Rows missing an owner or weapon are skipped, so a half-filled inspector entry
                // doesn't stop the rest.
                if (item == null || item.owner == null || item.weapon == null)
                    continue;

                // The owner's entity comes from converting its Unity instance ID. The weapon's
                // entity is read from its bootstrap's myEntity field.
                system.Equip(conversionSystem.ConvertToEntity(item.owner.gameObject.GetInstanceID()), item.weapon.myEntity);
            }
        }
    }
}

/*
 * Resolves the equipment, weapon action and health systems from the three referenced GameObjects
 * and passes them into the new FireAtSingleTargetAttackBehaviourSystem. Those systems are obtained
 * while this one is being created. The explicit interface method hands the result of
 * GetOrCreateSystem to anyone asking for an IAttackBehaviourSystem.
 */
using Branelor.Combat;
using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the attack behaviour that makes AI shooters fire at their single target; needs the
    /// equipment, weapon action and health system bootstraps on the referenced objects.
    /// </summary>
    [AddComponentMenu("")]
    public class FireAtSingleTargetAttackBehaviourSystemBootstrap : SystemBootstrap<FireAtSingleTargetAttackBehaviourSystem>, ISystemBootstrap<IAttackBehaviourSystem>
    {
        /// <summary>
        /// Each of the three GameObject fields should carry a bootstrap of the interface named in
        /// its TypeConstraint.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<IEquipmentSystem>))]
        public GameObject equipmentSystem;

        [TypeConstraint(typeof(ISystemBootstrap<IWeaponActionSystem>))]
        public GameObject weaponActionSystem;

        [TypeConstraint(typeof(ISystemBootstrap<IHealthSystem>))]
        public GameObject healthSystem;

        protected override FireAtSingleTargetAttackBehaviourSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // The three lookups run as constructor arguments, before the new system exists. Their
            // order must match the constructor's parameters: equipment, weapon action, health.
            return new FireAtSingleTargetAttackBehaviourSystem(GetSystemFromGo<IEquipmentSystem>(equipmentSystem, systemAccessor, conversionSystem),
                GetSystemFromGo<IWeaponActionSystem>(weaponActionSystem, systemAccessor, conversionSystem),
                GetSystemFromGo<IHealthSystem>(healthSystem, systemAccessor, conversionSystem));
        }

        IAttackBehaviourSystem ISystemBootstrap<IAttackBehaviourSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

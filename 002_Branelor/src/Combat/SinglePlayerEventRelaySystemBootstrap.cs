/*
 * Assembles a SinglePlayerEventRelaySystem from a weapon action system and a combat resolution
 * system, and serves it as IEventRelaySystem. Both come from bootstraps on inspector GameObjects.
 * Like the network relay bootstrap, it implements ISystemBootstrap<IEventRelaySystem>, so either
 * one can fill a slot constrained to that interface.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class SinglePlayerEventRelaySystemBootstrap : SystemBootstrap<SinglePlayerEventRelaySystem>, ISystemBootstrap<IEventRelaySystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<IWeaponActionSystem>))]
        public GameObject weaponActionSystemBootstrap;
        [TypeConstraint(typeof(ISystemBootstrap<ICombatResolutionSystem>))]
        public GameObject combatResolutionSystem;

        public IEventRelaySystem GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        protected override SinglePlayerEventRelaySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Going through the combat resolution bootstrap also pulls in the suppression system.
            // The chain becomes relay, then combat resolution, then suppression, and on the other
            // side weapon action, then equipment.
            return new SinglePlayerEventRelaySystem(weaponActionSystemBootstrap.GetComponent<ISystemBootstrap<IWeaponActionSystem>>().GetSystem(systemAccessor, conversionSystem), combatResolutionSystem.GetComponent<ISystemBootstrap<ICombatResolutionSystem>>().GetSystem(systemAccessor, conversionSystem));
        }
    }
}

/*
 * Creates the sound effect player with the reference point system taken from the referenced
 * GameObject. Init, after base.Init, then assigns the fire reference points and surface impact
 * sounds from the inspector. IEventSoundEffectPlayerSystem requests get the result of
 * GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.Audio
{
    /// <summary>
    /// Creates the system that plays weapon fire and bullet impact sounds; needs the reference
    /// point system bootstrap on the referenced object.
    /// </summary>
    [AddComponentMenu("")]
    public class WeaponEventSoundEffectPlayerSystemBootstrap : SystemBootstrap<WeaponEventSoundEffectPlayerSystem>, ISystemBootstrap<IEventSoundEffectPlayerSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<IReferencePointSystem>))]
        public GameObject referencePointSystem;

        /// <summary>
        /// By default, fire sounds use the single Sfx_00 reference point.
        /// </summary>
        public ReferencePointType[] weaponFireSfxRefPoints = { ReferencePointType.Sfx_00 };
        /// <summary>
        /// Empty by default; the impact sound entries are set in the inspector.
        /// </summary>
        public SurfaceImpactSoundEffect[] surfaceBulletImpactSfx = {};

        protected override WeaponEventSoundEffectPlayerSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // The reference point system is resolved here, before Init assigns the two arrays.
            return new WeaponEventSoundEffectPlayerSystem(GetSystemFromGo<IReferencePointSystem>(referencePointSystem, systemAccessor, conversionSystem));
        }

        protected override void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, WeaponEventSoundEffectPlayerSystem system)
        {
            // base.Init runs before the arrays are assigned.
            base.Init(systemAccessor, conversionSystem, system);
            system.weaponFireSfxRefPoints = weaponFireSfxRefPoints;
            system.surfaceBulletImpactSfx = surfaceBulletImpactSfx;
        }

        IEventSoundEffectPlayerSystem ISystemBootstrap<IEventSoundEffectPlayerSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

/*
 * Creates a UnityMonoParticleEffectSystem from the entity system of a referenced bootstrap and
 * exposes it as IParticleEffectSystem.
 */
using UnityEngine;

namespace Branelor.Rendering
{
    [AddComponentMenu("")]
    public class UnityMonoParticleEffectSystemBootstrap : SystemBootstrap<UnityMonoParticleEffectSystem>,
        ISystemBootstrap<IParticleEffectSystem>
    {
        [TypeConstraint(typeof(ISystemBootstrap<IEntitySystem>))]
        public GameObject entitySystem;

        protected override UnityMonoParticleEffectSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // The entity system is resolved once, here at creation, and stored for later PlayVfx
            // handling; the field must reference an object that carries an
            // ISystemBootstrap<IEntitySystem>.
            return new UnityMonoParticleEffectSystem(entitySystem.GetComponent<ISystemBootstrap<IEntitySystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        IParticleEffectSystem ISystemBootstrap<IParticleEffectSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

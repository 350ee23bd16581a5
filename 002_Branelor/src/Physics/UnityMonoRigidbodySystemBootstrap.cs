/*
 * Offers the Rigidbody system to other bootstraps as IRigidBodySystem. It takes no settings or
 * dependencies, so CreateSystem only constructs it.
 */
using UnityEngine;

namespace Branelor.Physics
{
    /// <summary>
    /// Creates the Rigidbody system, exposed as IRigidBodySystem to other bootstraps.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoRigidbodySystemBootstrap : SystemBootstrap<UnityMonoRigidbodySystem>, ISystemBootstrap<IRigidBodySystem>
    {
        protected override UnityMonoRigidbodySystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoRigidbodySystem();
        }

        /// <summary>
        /// Explicit interface member: the IRigidBodySystem lookup goes through GetOrCreateSystem
        /// rather than calling CreateSystem itself.
        /// </summary>
        IRigidBodySystem ISystemBootstrap<IRigidBodySystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

/*
 * Offers the NavMeshAgent-based mover to the bootstrap framework under its concrete type through
 * CreateSystem. It is also offered as INavigationMovementSystem, which PathMovementSystemBootstrap
 * requires.
 */
using UnityEngine;

namespace Branelor.Movement
{
    /// <summary>
    /// Creates the NavMeshAgent movement system, exposed as INavigationMovementSystem to other bootstraps.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityMonoNavMeshMovementSystemBootstrap : SystemBootstrap<UnityMonoNavMeshMovementSystem>, ISystemBootstrap<INavigationMovementSystem>
    {
        protected override UnityMonoNavMeshMovementSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoNavMeshMovementSystem();
        }

        /// <summary>
        /// Resolves through GetOrCreateSystem rather than CreateSystem, so the interface lookup and
        /// the concrete one share one path.
        /// </summary>
        INavigationMovementSystem ISystemBootstrap<INavigationMovementSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

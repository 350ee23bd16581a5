/*
 * Builds an empty AggregateTargetValidationSystem and then, in Init after base.Init, adds the
 * validation system obtained from each GameObject in validationSystems. The explicit interface
 * method lets other bootstraps, including another aggregate, take this one as an
 * ITargetValidationSystem.
 */
using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Creates the target check that combines the checks on the listed objects: a target is valid
    /// only if all of them accept it.
    /// </summary>
    [AddComponentMenu("")]
    public class AggregateTargetValidationSystemBootstrap : SystemBootstrap<AggregateTargetValidationSystem>, ISystemBootstrap<ITargetValidationSystem>
    {
        /// <summary>
        /// Each entry should carry a bootstrap of ITargetValidationSystem, the interface named by
        /// TypeConstraint.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<ITargetValidationSystem>))]
        public GameObject[] validationSystems;

        protected override AggregateTargetValidationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new AggregateTargetValidationSystem();
        }

        protected override void Init(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem, AggregateTargetValidationSystem system)
        {
            base.Init(systemAccessor, conversionSystem, system);
            // Systems are added in array order, and an empty array adds none.
            foreach (var go in validationSystems)
            {
                system.Add(GetSystemFromGo<ITargetValidationSystem>(go, systemAccessor, conversionSystem));
            }
        }

        ITargetValidationSystem ISystemBootstrap<ITargetValidationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

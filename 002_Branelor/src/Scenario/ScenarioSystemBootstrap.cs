/*
 * Builds the ScenarioSystem from three other systems. Each is resolved by asking the bootstrap
 * component on a linked object, using the same accessor and conversion system. The result is
 * exposed as IScenarioSystem through the inherited GetOrCreateSystem.
 */
using UnityEngine;
using UnityEngine.AI;
using Branelor.Terrain;
using Branelor.Physics;

namespace Branelor.Scenario
{
    [AddComponentMenu("")]
    public class ScenarioSystemBootstrap : SystemBootstrap<ScenarioSystem>, ISystemBootstrap<IScenarioSystem>
    {
        /// <summary>
        /// Each link must carry the bootstrap named in its constraint, because CreateSystem calls
        /// GetSystem directly on whatever GetComponent finds.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<ITransformSystem>))]
        public GameObject transformSystem;
        [TypeConstraint(typeof(ISystemBootstrap<IGeoReferenceSystem>))]
        public GameObject geoRefSystem;
        [TypeConstraint(typeof(ISystemBootstrap<IRigidBodySystem>))]
        public GameObject rigidbodySystem;

        protected override ScenarioSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Dependencies resolve in argument order: transform, then geo-reference, then
            // rigidbody.
            return new ScenarioSystem(transformSystem.GetComponent<ISystemBootstrap<ITransformSystem>>().GetSystem(systemAccessor, conversionSystem),
                geoRefSystem.GetComponent<ISystemBootstrap<IGeoReferenceSystem>>().GetSystem(systemAccessor, conversionSystem),
                rigidbodySystem.GetComponent<ISystemBootstrap<IRigidBodySystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        IScenarioSystem ISystemBootstrap<IScenarioSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

/*
 * Builds an EntityTransformSnapshotSystem from an interval, a list of scene GameObjects converted
 * to entities, and the simulation ID system of a referenced bootstrap. The result is exposed as
 * ISnapshotSystem<EntityTransformsSnapshot>.
 */
using UnityEngine;
using Branelor.Scenario;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class EntityTransformSnapshotSystemBootstrap : SystemBootstrap<EntityTransformSnapshotSystem>,
        ISystemBootstrap<ISnapshotSystem<EntityTransformsSnapshot>>
    {
        [TypeConstraint(typeof(ISystemBootstrap<ISimulationIDSystem>))]
        public GameObject scenarioSystem;
        /// <summary>
        /// Passed unchanged to the system's constructor.
        /// </summary>
        public float snapshotInterval = 0.5f;
        public GameObject[] snapshotEntities;

        override protected EntityTransformSnapshotSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // With no array assigned, an empty entity array is passed rather than null, so the
            // system always receives an array.
            var entities = new Entity[0];
            if (snapshotEntities != null)
            {
                entities = new Entity[snapshotEntities.Length];
                // The entities keep inspector order: entry i is the conversion of
                // snapshotEntities[i] by its instance ID.
                for (int i = 0; i < entities.Length; ++i)
                {
                    entities[i] = conversionSystem.ConvertToEntity(snapshotEntities[i].GetInstanceID());
                }
            }

            return new EntityTransformSnapshotSystem(snapshotInterval, entities, scenarioSystem.GetComponent<ISystemBootstrap<ISimulationIDSystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        ISnapshotSystem<EntityTransformsSnapshot> ISystemBootstrap<ISnapshotSystem<EntityTransformsSnapshot>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

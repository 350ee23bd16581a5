/*
 * Builds a playback system from a JSON file of recorded entity transform snapshots and from the
 * simulation ID system of a referenced bootstrap, and exposes it as both
 * ISnapshotPlaybackSystem<EntityTransformsSnapshot> and IPlaybackSystem. The file is read once
 * during creation.
 */
using UnityEngine;
using Branelor.Scenario;

namespace Branelor.Gameplay
{
    [AddComponentMenu("")]
    public class EntityTransformSnapshotPlaybackSystemBootstrap : SystemBootstrap<EntityTransformSnapshotPlaybackSystem>,
        ISystemBootstrap<ISnapshotPlaybackSystem<EntityTransformsSnapshot>>, ISystemBootstrap<IPlaybackSystem>
    {
        /// <summary>
        /// File passed to JsonUtils.JsonDeserializeFromFile; it is read whole into an
        /// EntityTransformsSnapshot array at creation, so later edits to the file are not seen by
        /// that system.
        /// </summary>
        public string snapshotFile = "snapshots.json";

        [TypeConstraint(typeof(ISystemBootstrap<ISimulationIDSystem>))]
        public GameObject scenarioSystem;

        override protected EntityTransformSnapshotPlaybackSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // Uses the same snapshot type that EntityTransformSnapshotSystemBootstrap exposes
            // through ISnapshotSystem, and the file is deserialized before the ID system is
            // fetched.
            var snapshots = JsonUtils.JsonDeserializeFromFile<EntityTransformsSnapshot[]>(snapshotFile);
            return new EntityTransformSnapshotPlaybackSystem(snapshots, scenarioSystem.GetComponent<ISystemBootstrap<ISimulationIDSystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        ISnapshotPlaybackSystem<EntityTransformsSnapshot> ISystemBootstrap<ISnapshotPlaybackSystem<EntityTransformsSnapshot>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        IPlaybackSystem ISystemBootstrap<IPlaybackSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

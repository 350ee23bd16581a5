using Branelor.Gameplay;
using UnityEngine;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that saves transform snapshots of AI-controlled entities to a JSON file.
    /// </summary>
    public class ExampleGameplaySnapshot : UnityApplicationEntryPoint
    {
        private EntityTransformSnapshotSystem transformSnapshotSystem;
        public string saveFileName = "snapshots.json";

        public override void InitApi()
        {
            base.InitApi();
            transformSnapshotSystem = api.systemAccessor.GetSystem<EntityTransformSnapshotSystem>();

            // any entities that have the AIControlled component will be snapshotted
            QueryEntities(typeof(AI.AIControlled));
        }

        /// <summary>
        /// Saves all snapshots to disk
        /// </summary>
        public void Save()
        {
            // The file goes under the project data folder at a fixed relative path, using the name
            // set in the inspector.
            string savePath = unityDataPath + "/Scenes/Examples/Gameplay/" + saveFileName;
            JsonUtils.JsonSerializeToFile(transformSnapshotSystem.GetSnapshots(), savePath);
        }
    }

}

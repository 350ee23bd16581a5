namespace Branelor.Examples
{
    using UnityEngine;
    using Branelor.AI;
    using Branelor.Gameplay;

    /// <summary>
    /// Sample scene that writes recorded transform snapshots to a JSON file.
    /// </summary>
    public class ExampleGameplaySnapshot : UnityApplicationEntryPoint
    {
        public string saveFileName = "snapshots.json";

        EntityTransformSnapshotSystem transformSnapshotSystem;

        public override void InitApi()
        {
            base.InitApi();
            transformSnapshotSystem = api.systemAccessor.GetSystem<EntityTransformSnapshotSystem>();

            EntityQuery playerQuery = QueryEntities(typeof(AIControlled));
        }

        public void Save()
        {
            // The file goes into the Examples/Gameplay folder under the Unity data path, which is
            // where the playback example reads it from.
            string filePath = unityDataPath + "/" + "Scenes" + "/" + "Examples" + "/" + "Gameplay" + "/" + saveFileName;
            JsonUtils.JsonSerializeToFile(transformSnapshotSystem.GetSnapshots(), filePath);
        }
    }
}

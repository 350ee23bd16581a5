namespace Branelor.Examples
{
    using Branelor.Gameplay;
    using Branelor.Scenario;
    using Branelor.UI;

    /// <summary>
    /// Sample scene that loads saved transform snapshots and connects the playback menu to the
    /// playback system.
    /// </summary>
    public class ExampleGameplaySnapshotPlayback : UnityApplicationEntryPoint
    {
        public string saveFileName = "snapshots.json";

        public override void InitApi()
        {
            base.InitApi();

            // This path has to match the one the snapshot example saves to.
            string filePath = unityDataPath + "/" + "Scenes" + "/" + "Examples" + "/" + "Gameplay" + "/" + saveFileName;
            EntityTransformsSnapshot[] snapshots = JsonUtils.JsonDeserializeFromFile<EntityTransformsSnapshot[]>(filePath);

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();

            // Find the playback menu
            IPlaybackMenu playbackMenu = api.uiSystem.GetMenu<IPlaybackMenu>();

            EntityTransformSnapshotPlaybackSystem playbackSystem = api.systemAccessor.GetSystem<EntityTransformSnapshotPlaybackSystem>();
            playbackSystem.Load(snapshots);

            // Tell the playback menu what playback system to track
            playbackMenu.SetPlaybackSystem(playbackSystem);
        }
    }
}

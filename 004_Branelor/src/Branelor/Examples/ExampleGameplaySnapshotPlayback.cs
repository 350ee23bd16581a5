using Branelor.Gameplay;
using Branelor.Scenario;
using Branelor.UI;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that loads recorded transform snapshots and connects the playback system to the
    /// playback menu.
    /// </summary>
    public class ExampleGameplaySnapshotPlayback : UnityApplicationEntryPoint
    {
        public string saveFileName = "snapshots.json";

        public override void InitApi()
        {
            // The base call must run first because the file path and the systems below come from
            // it.
            base.InitApi();

            // Deserialize previously recorded snaphsots
            string savePath = unityDataPath + "/Scenes/Examples/Gameplay/" + saveFileName;
            EntityTransformsSnapshot[] snapshots = JsonUtils.JsonDeserializeFromFile<EntityTransformsSnapshot[]>(savePath);

            // ISimulationIDSystem tranforms simID in preset to actual Entity.
            // The preset has a simID for the Entity, 
            // and once it has been spawned, the API needs to connect the
            // two by its simID, so the playbackSystem can access the entities
            api.systemAccessor.GetSystem<ISimulationIDSystem>();

            // Give playback system the IPlaybackMenu so that it can add
            // commands
            EntityTransformSnapshotPlaybackSystem playbackSystem = 
                api.systemAccessor.GetSystem<EntityTransformSnapshotPlaybackSystem>();
            playbackSystem.Load(snapshots);
            // The menu receives the system so that its controls can drive playback.
            api.uiSystem.GetMenu<IPlaybackMenu>().SetPlaybackSystem(playbackSystem);
        }
    }

}

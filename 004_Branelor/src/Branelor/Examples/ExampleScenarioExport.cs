using Branelor.Math;
using Branelor.UI;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that exports the current scenario to a JSON file.
    /// </summary>
    public class ExampleScenarioExport : UnityApplicationEntryPoint
    {

        public override void InitApi()
        {
            base.InitApi();
        }

        // Uses an example UI where an input field is used to choose the scenario file name
        public void ExportScenario()
        {
            // Reads the name typed into the UI element called "ScenarioName".
            string scenarioName = api.uiSystem.GetElement<InputField>("ScenarioName").text;
            ExportScenario(scenarioName);
        }

        public void ExportScenario(string scenarioName)
        {
            // The path is relative to the location of the build
            // The default save directory, when saving from the Editor, is:
            // com.brinezo.ctaapi/BranelorUnity/Runtime/Scripts/Scenes
            // Therefore, a build executable must be run from 
            // com.brinezo.ctaapi/BranelorUnity/Runtime/Scripts/Scenes/Build, so that
            // the correct scenario json file can be found
            string path = api.applicationSystem.dataPath + "/" + scenarioName + ".json";

            // The export uses the Unity (left-handed Y-up) global coordinate system.
            api.scenarioSystem.Export(scenarioName, path, GlobalCoordinateSystem.LeftHandedYUp);
            // Shows the full written path in the "SavePath" label.
            api.uiSystem.GetElement<Label>("SavePath").text = path;
        }
    }
}

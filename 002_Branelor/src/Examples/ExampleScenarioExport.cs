/*
 * Exports the current scenario to a JSON file in the data path, using latitude, longitude and
 * height coordinates, and shows the file path in the SavePath label.
 */
namespace Branelor.Examples
{
    using Branelor.Math;
    using Branelor.UI;
    using UnityEngine;

    public class ExampleScenarioExport : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

        }

        // For button
        public void ExportScenario()
        {
            string scenarioName = api.uiSystem.GetElement<InputField>("ScenarioName").text;
            ExportScenario(scenarioName);
        }

        public void ExportScenario(string scenarioName)
        {
            // For example, a scenario named Mission is written to the data path as Mission.json.
            string filename = api.applicationSystem.dataPath + "/" + scenarioName + ".json";
            api.scenarioSystem.Export(scenarioName, filename, GlobalCoordinateSystem.LatLonHeight);

            // Show export path
            api.uiSystem.GetElement<Label>("SavePath").text = filename;
        }
    }
}

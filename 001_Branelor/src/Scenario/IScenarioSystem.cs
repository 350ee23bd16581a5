/*
 * Scenario import and export contract. Export writes a named scenario to a location, optionally in
 * a given global coordinate system, and scenario objects are built from entities.
 */
using Branelor.IO;
using Branelor.Math;

namespace Branelor.Scenario
{
    public interface IScenarioSystem : IBaseSystem, IDataExporter<Scenario>, IDataImporter<Scenario>
    {
        void Export(string name, string location);
        void Export(string name, string location, GlobalCoordinateSystem gcs);
        ScenarioObject[] GetScenarioObjects(Entity[] entities, GlobalCoordinateSystem gcs);
    }
}

using Branelor.IO;
using Branelor.Math;
using System;

namespace Branelor.Scenario
{
    /// <summary>
    /// Scenario payload used by IScenarioSystem import and export. objects holds every object
    /// stored in the file, with positions in gcs.
    /// </summary>
    [Serializable]
    public struct Scenario
    {
        public int version;                         // scenario version
        public string name;                         // scenario name
        public bool isRealWorldLocation;            // does the terrain use a real-world location?
        public Vector3d llhOrigin;                  // location origin in latitude, longitude, and height
        public GlobalCoordinateSystem gcs;          // global coordinate system
        public ScenarioObject[] objects;            // objects in the scenario
    }
}

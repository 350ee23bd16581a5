using Branelor;
using Branelor.AI;
using Branelor.Examples;
using Branelor.Gameplay;
using Branelor.Math;
using Branelor.Math.Easing;
using Branelor.Physics;
using Branelor.Scenario;
using Branelor.Terrain;
using Branelor.UI;
using UnityEngine;
using USlider = UnityEngine.UI.Slider;

namespace Player.Scenes
{
    /// <summary>
    /// The data and framework example scenes: config, INI and CSV files, localisation, simulation ids, WGS84
    /// conversions, scenario export, transform snapshots and their playback, web requests, XR settings and the time of
    /// day. Their data files ship under Player/Assets, Player/Packages and Player/Persistent.
    /// </summary>
    public static class DataScenes
    {
        /// <summary>
        /// The port of this machine that ExampleWebRequest's URL names.
        /// </summary>
        public const int webRequestPort = 18089;

        [Scene("ExampleConfig")]
        public static void Config()
        {
            SceneKit.EntryPoint<ExampleConfig>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleIniParser")]
        public static void IniParser()
        {
            SceneKit.EntryPoint<ExampleIniParser>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleCsvParser")]
        public static void CsvParser()
        {
            SceneKit.EntryPoint<ExampleCsvParser>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleLocalization")]
        public static void Localization()
        {
            SceneKit.EntryPoint<ExampleLocalization>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleSimulationID")]
        public static void SimulationID()
        {
            SceneKit.EntryPoint<ExampleSimulationID>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Bootstrap<SimulationIDSystemBootstrap>();
            SceneKit.Object("Entity");
        }

        /// <summary>
        /// The Marker stands at the scene's geodetic origin.
        /// </summary>
        [Scene("ExampleGcsConversion")]
        public static void GcsConversion()
        {
            SceneKit.EntryPoint<ExampleGcsConversion>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Bootstrap<WGS84GeoReferenceSystemBootstrap>();
            GameObject marker = SceneKit.Object("Marker");
            SceneKit.Add<OriginBootstrap>(marker);
            SceneKit.Add<LatLonHeightBootstrap>(marker, ("data", new LatLonHeight { value = new Vector3d(36.7728, -118.9525, 2184.0) }));
        }

        /// <summary>
        /// Two scenario entities; the export button exports under the name typed into ScenarioName.
        /// </summary>
        [Scene("ExampleScenarioExport")]
        public static void ScenarioExport()
        {
            ExampleScenarioExport app = SceneKit.EntryPoint<ExampleScenarioExport>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Bootstrap<ScenarioSystemBootstrap>(
                ("transformSystem", SceneKit.Bootstrap<UnityMonoTransformSystemBootstrap>().gameObject),
                ("geoRefSystem", SceneKit.Bootstrap<WGS84GeoReferenceSystemBootstrap>().gameObject),
                ("rigidbodySystem", SceneKit.Bootstrap<UnityMonoRigidbodySystemBootstrap>().gameObject));
            ScenarioEntity("Soldier", 1, 2f, 0f, 5f, ScenarioEntityType.Agent, Shape.Capsule);
            ScenarioEntity("Truck", 2, -4f, 0f, 8f, ScenarioEntityType.Vehicle, Shape.Cube);

            GameObject canvas = SceneKit.Canvas();
            SceneKit.InputField("ScenarioName", canvas);
            SceneKit.Button("ExportButton", canvas, "Export", app.ExportScenario);
            SceneKit.Label("SavePath", canvas, "");
        }

        /// <summary>
        /// Two AI-controlled soldiers walk to and fro (eased positions); their transforms are recorded every 0.5 s and
        /// the save button writes them out.
        /// </summary>
        [Scene("ExampleGameplaySnapshot")]
        public static void GameplaySnapshot()
        {
            ExampleGameplaySnapshot app = SceneKit.EntryPoint<ExampleGameplaySnapshot>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            GameObject soldier1 = Mover("Soldier1", 1, 0f, 0f, 0f, 10f, 0f, 0f);
            GameObject soldier2 = Mover("Soldier2", 2, 0f, 0f, 5f, 0f, 0f, 15f);
            SceneKit.Bootstrap<EntityTransformSnapshotSystemBootstrap>(
                ("scenarioSystem", SceneKit.Bootstrap<SimulationIDSystemBootstrap>().gameObject),
                ("snapshotEntities", new[] { soldier1, soldier2 }));

            SceneKit.Button("SaveButton", SceneKit.Canvas(), "Save", app.Save);
        }

        /// <summary>
        /// The soldiers of the recording (by simulation id) and the playback menu: its toggle plays and pauses, its
        /// slider scrubs.
        /// </summary>
        [Scene("ExampleGameplaySnapshotPlayback")]
        public static void GameplaySnapshotPlayback()
        {
            SceneKit.EntryPoint<ExampleGameplaySnapshotPlayback>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Bootstrap<EntityTransformSnapshotPlaybackSystemBootstrap>(
                ("snapshotFile", "Assets/Scenes/Examples/Gameplay/snapshots.json"),
                ("scenarioSystem", SceneKit.Bootstrap<SimulationIDSystemBootstrap>().gameObject));
            SceneKit.Add<SimulationIDBootstrap>(SceneKit.Object("Soldier1"), ("data", new SimulationID { id = 1 }));
            SceneKit.Add<SimulationIDBootstrap>(SceneKit.Object("Soldier2"), ("data", new SimulationID { id = 2 }));

            GameObject canvas = SceneKit.Canvas("PlaybackMenu");
            PlaybackMenu menu = SceneKit.Add<PlaybackMenu>(canvas);
            ToggleUGUI play = SceneKit.Toggle("Play", canvas, "Play", false);
            play.m_toggle.onValueChanged.AddListener(menu.SetPlaying);
            GameObject playhead = SceneKit.Object("Playhead", canvas);
            USlider slider = SceneKit.Add<USlider>(playhead);
            slider.onValueChanged.AddListener(menu.SetPlayhead);
            SceneKit.Set(menu, ("m_playToggle", play), ("m_playhead", SceneKit.Add<SliderUGUI>(playhead, ("m_slider", slider))));
        }

        [Scene("ExampleWebRequest")]
        public static void WebRequest()
        {
            SceneKit.Add<ExampleWebRequest>(SceneKit.Object("EntryPoint"), ("m_url", "http://127.0.0.1:" + webRequestPort + "/"));
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        [Scene("ExampleXRSettings")]
        public static void XRSettings()
        {
            SceneKit.EntryPoint<ExampleXRSettings>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
        }

        /// <summary>
        /// The hour field and the button that sets the time of day; the directional light Sunlight.
        /// </summary>
        [Scene("ExampleTimeOfDay")]
        public static void TimeOfDay()
        {
            global::ExampleTimeOfDay app = SceneKit.EntryPoint<global::ExampleTimeOfDay>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.Add<Light>(SceneKit.Object("Sunlight"));
            GameObject canvas = SceneKit.Canvas();
            app.m_hourInputField = SceneKit.InputField("HourInputField", canvas);
            SceneKit.Button("SetTimeButton", canvas, "Set", app.OnButtonClickSetTimeOfDay);
        }

        private static void ScenarioEntity(string name, int simID, float x, float y, float z, ScenarioEntityType type, Shape shape)
        {
            GameObject go = SceneKit.Object(name, x, y, z);
            SceneKit.Add<BoxCollider>(go);
            SceneKit.Add<ScenarioEntityBootstrap>(go, ("data", new ScenarioEntity { type = type, shape = shape }));
            SceneKit.Add<SimulationIDBootstrap>(go, ("data", new SimulationID { id = simID }));
        }

        /// <summary>
        /// An AI-controlled object that walks from its start to the target in 2 s and back, over and over.
        /// </summary>
        private static GameObject Mover(string name, int simID, float x, float y, float z, float toX, float toY, float toZ)
        {
            GameObject go = SceneKit.Object(name, x, y, z);
            SceneKit.Add<AIControlledBootstrap>(go);
            SceneKit.Add<SimulationIDBootstrap>(go, ("data", new SimulationID { id = simID }));
            var ease = new Ease { type = EasingType.Linear, finish = EasingFinishType.Reverse, duration = 2f, autoStart = true };
            SceneKit.Add<EasePositionBootstrap>(go, ("data", new EasePosition { ease = ease, target = new Branelor.Vector3(toX, toY, toZ) }));
            return go;
        }
    }
}

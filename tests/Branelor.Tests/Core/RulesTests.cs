using System.Collections.Generic;
using Branelor.Math;
using Branelor.Math.Easing;
using Branelor.Movement;
using Branelor.Terrain;
using Xunit;

namespace Branelor.Tests.Core
{
    /// <summary>
    /// Rules of the core classes that run without the Unity side: WGS84 conversions, easing and
    /// waypoint selection by flags.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// The api a system sees, holding only what a test sets.
        /// </summary>
        private class TestApi : IApi
        {
            public Branelor.Scenario.IScenarioSystem scenarioSystem { get; set; }
            public IInputSystem inputSystem { get; set; }
            public Branelor.Audio.IAudioSystem audioSystem { get; set; }
            public ICameraSystem cameraSystem { get; set; }
            public Branelor.Rendering.IParticleEffectSystem pfxSystem { get; set; }
            public Branelor.Events.IEventSystem eventSystem { get; set; }
            public IOutputLogManagementSystem logSystem { get; set; }
            public Branelor.Events.IEventLogManagementSystem eventLogSystem { get; set; }
            public ISystemAccessSystem systemAccessor { get; set; }
            public IEntitySystem entitySystem { get; set; }
            public IEntityConversionSystem entityConversionSystem { get; set; }
            public ITransformSystem transformSystem { get; set; }
            public IComponentSystem<IEntityComponent> entityComponentSystem { get; set; }
            public ISimulationTimeSystem simTimeSystem { get; set; }
            public Branelor.Physics.IPhysicsSystem physicsSystem { get; set; }
            public Branelor.Physics.IRigidBodySystem rigidBodySystem { get; set; }
            public IApplicationSystem applicationSystem { get; set; }
            public INavigationMovementSystem navSystem { get; set; }
            public Branelor.UI.IUISystem uiSystem { get; set; }
            public Branelor.Network.INetworkSystem networkSystem { get; set; }
            public Branelor.Animation.IAnimationSystem animSystem { get; set; }
            public Branelor.IO.IConfigSettingsSystem configSystem { get; set; }
        }

        private readonly EntityComponentSystem m_ecs = new EntityComponentSystem(null);

        private T Injected<T>(T system) where T : IBaseSystem
        {
            system.Inject(new TestApi { entityComponentSystem = m_ecs });
            return system;
        }

        private static void Near(Vector3d expected, Vector3d actual, double precision)
        {
            Assert.InRange(actual.x, expected.x - precision, expected.x + precision);
            Assert.InRange(actual.y, expected.y - precision, expected.y + precision);
            Assert.InRange(actual.z, expected.z - precision, expected.z + precision);
        }

        // WGS84: a = 6378137 m, b = a (1 - f) = 6356752.3142 m; at 45 degrees N = a / sqrt(1 - e2 / 2),
        // x = N cos 45 = 4517590.8788 m, z = N (1 - e2) sin 45 = 4487348.4089 m.
        [Fact]
        public void Geodetic_ToEcefAndBack()
        {
            GcsUtils.GeodeticToEcef(0, 0, 0, out Vector3d ecef);
            Near(new Vector3d(6378137.0, 0, 0), ecef, 1e-6);
            GcsUtils.GeodeticToEcef(0, 90, 100, out ecef);
            Near(new Vector3d(0, 6378237.0, 0), ecef, 1e-6);
            GcsUtils.GeodeticToEcef(90, 0, 0, out ecef);
            Near(new Vector3d(0, 0, 6356752.3142), ecef, 1e-4);
            GcsUtils.GeodeticToEcef(45, 0, 0, out ecef);
            Near(new Vector3d(4517590.8788, 0, 4487348.4089), ecef, 1e-3);

            GcsUtils.GeodeticToEcef(52.2, 4.4, 123.4, out ecef);
            GcsUtils.EcefToGeodetic(ecef.x, ecef.y, ecef.z, out Vector3d llh);
            Near(new Vector3d(52.2, 4.4, 123.4), llh, 1e-6);
        }

        // At lat 0, lon 0 east is ECEF y, north is ECEF z and up is ECEF x; the left-handed Y-up
        // frame is (east, up, north).
        [Fact]
        public void Ecef_ToLocalFrames()
        {
            GcsUtils.EcefToEnu(6378137.0 + 5, 1000, 2000, 0, 0, 0, out Vector3d enu);
            Near(new Vector3d(1000, 2000, 5), enu, 1e-6);
            GcsUtils.EnuToEcef(1000, 2000, 5, 0, 0, 0, out Vector3d ecef);
            Near(new Vector3d(6378142.0, 1000, 2000), ecef, 1e-6);
            GcsUtils.EcefToLhsYUp(6378137.0 + 5, 1000, 2000, 0, 0, 0, out Vector3 lhs);
            Assert.Equal(new Vector3(1000, 5, 2000), lhs);

            // A point 100 m straight above any origin is 100 m up.
            GcsUtils.GeodeticToEcef(48.1, 11.6, 600, out ecef);
            GcsUtils.EcefToEnu(ecef.x, ecef.y, ecef.z, 48.1, 11.6, 500, out enu);
            Near(new Vector3d(0, 0, 100), enu, 1e-6);
        }

        // The Origin entity's LatLonHeight (lat 0, lon 90) is local zero: there east is -x, north
        // z and up y in ECEF.
        [Fact]
        public void GeoReference_ConvertsAroundTheOriginEntity()
        {
            var geoRef = Injected(new WGS84GeoReferenceSystem());
            var origin = new Entity(1);
            m_ecs.AddComponent(origin, new Origin());
            m_ecs.AddComponent(origin, new LatLonHeight { value = new Vector3d(0, 90, 0) });

            Near(new Vector3d(-1000, 6378142.0, 2000), geoRef.ConvertSystem(GlobalCoordinateSystem.LeftHandedYUp, new Vector3d(1000, 5, 2000), GlobalCoordinateSystem.ECEF), 1e-6);
            Near(new Vector3d(1000, 2000, 5), geoRef.ConvertSystem(GlobalCoordinateSystem.LeftHandedYUp, new Vector3d(1000, 5, 2000), GlobalCoordinateSystem.ENU), 1e-6);
            Near(new Vector3d(0, 90, 0), geoRef.ConvertSystem(GlobalCoordinateSystem.ENU, new Vector3d(0, 0, 0), GlobalCoordinateSystem.WGS84Geodetic), 1e-6);
            Near(new Vector3d(0, 10, 0), geoRef.ConvertSystem(GlobalCoordinateSystem.WGS84Geodetic, new Vector3d(0, 90, 10), GlobalCoordinateSystem.LeftHandedYUp), 1e-6);
        }

        [Theory]
        [InlineData(EasingType.Linear)]
        [InlineData(EasingType.QuadraticInOut)]
        [InlineData(EasingType.SinusoidalIn)]
        [InlineData(EasingType.ExponentialOut)]
        [InlineData(EasingType.CircularInOut)]
        [InlineData(EasingType.ElasticOut)]
        [InlineData(EasingType.BackIn)]
        [InlineData(EasingType.BounceOut)]
        public void Easing_EndsAtTheTargetAndStops(EasingType type)
        {
            var easing = new EasingSystem();
            var values = new List<float>();
            int finishedID = 0;
            int id = easing.Ease(2f, 10f, 1f, type, EasingFinishType.Stop, values.Add, e => finishedID = e);

            for (int i = 0; i < 5; ++i)
                easing.Update(0.3f);

            Assert.Equal(4, values.Count);
            Assert.Equal(10f, values[values.Count - 1], 4);
            Assert.Equal(id, finishedID);
            Assert.False(easing.IsEasing(id));
            Assert.Equal(0f, easing.Ease01(0f, type), 4);
            Assert.Equal(1f, easing.Ease01(1f, type), 4);
        }

        [Fact]
        public void Easing_ReverseRunsBackToTheStart()
        {
            var easing = new EasingSystem();
            float last = 0f;
            int id = easing.Ease(2f, 10f, 1f, EasingType.CubicIn, EasingFinishType.Reverse, v => last = v);

            for (int i = 0; i < 4; ++i)
                easing.Update(0.3f);
            Assert.Equal(10f, last, 4);
            for (int i = 0; i < 4; ++i)
                easing.Update(0.3f);
            Assert.Equal(2f, last, 4);
            Assert.True(easing.IsEasing(id));
        }

        [Fact]
        public void Waypoints_SelectedByAllTheirFlags()
        {
            var waypoints = Injected(new WaypointSettingsSystem(null));
            var bluforSpawn = new Entity(1);
            var bluforCover = new Entity(2);
            var opforCover = new Entity(3);
            m_ecs.AddComponent(bluforSpawn, new Waypoint { flags = WaypointSettings.BluforSpawn });
            m_ecs.AddComponent(bluforCover, new Waypoint { flags = WaypointSettings.BluforSpawn | WaypointSettings.Cover });
            m_ecs.AddComponent(opforCover, new Waypoint { flags = WaypointSettings.OpforSpawn | WaypointSettings.Cover });

            Assert.Equal(new[] { bluforSpawn, bluforCover }, waypoints.GetWaypoints(WaypointSettings.BluforSpawn));
            Assert.Equal(new[] { bluforCover, opforCover }, waypoints.GetWaypoints(WaypointSettings.Cover));
            Assert.Equal(new[] { bluforCover }, waypoints.GetWaypoints(WaypointSettings.BluforSpawn | WaypointSettings.Cover));
            Assert.Empty(waypoints.GetWaypoints(WaypointSettings.Ambush));
        }
    }
}

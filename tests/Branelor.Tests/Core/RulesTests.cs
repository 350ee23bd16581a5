using System.Collections.Generic;
using Branelor.Math;
using Branelor.Math.Easing;
using Branelor.Movement;
using Branelor.Terrain;
using Xunit;

namespace Branelor.Tests.Core
{
    /// <summary>
    /// Rules of the core classes: WGS84 conversions, easing and waypoint selection by flags; systems
    /// that need an api get the one the program builds for an empty scene.
    /// </summary>
    public class RulesTests
    {
        private static T Injected<T>(TestScene scene, T system) where T : IBaseSystem
        {
            system.Inject(scene.api);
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

        // At lat 0, lon 0 an entity facing north has its forward axis along ECEF z (theta = -90), where psi and phi
        // turn about the same axis. Rolled 30 degrees, its right axis is (sin 30, cos 30, 0) and its down axis
        // (-cos 30, sin 30, 0) in ECEF: Rz(psi) Ry(theta) Rx(phi) must give them back.
        [Fact]
        public void EcefOrientation_AlongTheEarthsAxisGivesBackTheEntitysRotation()
        {
            GcsUtils.LhsYUpEulerToEcefOrientation(0, 0, new Vector3(0, 0, 30), false, out Vector3d o);
            Assert.Equal(-System.Math.PI / 2, o.y, 6);
            double sp = System.Math.Sin(o.x), cp = System.Math.Cos(o.x), st = System.Math.Sin(o.y), ct = System.Math.Cos(o.y);
            double sf = System.Math.Sin(o.z), cf = System.Math.Cos(o.z), c30 = System.Math.Sqrt(3) / 2;
            Near(new Vector3d(0.5, c30, 0), new Vector3d(cp * st * sf - sp * cf, sp * st * sf + cp * cf, ct * sf), 1e-6);
            Near(new Vector3d(-c30, 0.5, 0), new Vector3d(cp * st * cf + sp * sf, sp * st * cf - cp * sf, ct * cf), 1e-6);
        }

        // The Origin entity's LatLonHeight (lat 0, lon 90) is local zero: there east is -x, north
        // z and up y in ECEF.
        [Fact]
        public void GeoReference_ConvertsAroundTheOriginEntity()
        {
            using var scene = new TestScene(() => { });
            var geoRef = Injected(scene, new WGS84GeoReferenceSystem());
            var origin = new Entity(1);
            scene.ecs.AddComponent(origin, new Origin());
            scene.ecs.AddComponent(origin, new LatLonHeight { value = new Vector3d(0, 90, 0) });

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
            using var scene = new TestScene(() => { });
            var waypoints = Injected(scene, new WaypointSettingsSystem(null));
            var bluforSpawn = new Entity(1);
            var bluforCover = new Entity(2);
            var opforCover = new Entity(3);
            scene.ecs.AddComponent(bluforSpawn, new Waypoint { flags = WaypointSettings.BluforSpawn });
            scene.ecs.AddComponent(bluforCover, new Waypoint { flags = WaypointSettings.BluforSpawn | WaypointSettings.Cover });
            scene.ecs.AddComponent(opforCover, new Waypoint { flags = WaypointSettings.OpforSpawn | WaypointSettings.Cover });

            Assert.Equal(new[] { bluforSpawn, bluforCover }, waypoints.GetWaypoints(WaypointSettings.BluforSpawn));
            Assert.Equal(new[] { bluforCover, opforCover }, waypoints.GetWaypoints(WaypointSettings.Cover));
            Assert.Equal(new[] { bluforCover }, waypoints.GetWaypoints(WaypointSettings.BluforSpawn | WaypointSettings.Cover));
            Assert.Empty(waypoints.GetWaypoints(WaypointSettings.Ambush));
        }
    }
}

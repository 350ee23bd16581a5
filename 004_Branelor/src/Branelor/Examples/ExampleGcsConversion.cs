/*
 * Runs a fixed set of coordinate conversions once at startup and logs every result for inspection.
 * Four fixed ECEF points are turned into local left-handed Y-up positions relative to the scene's
 * geo-reference origin. One orientation is converted from both Euler and roll-pitch-yaw form. A
 * geodetic position derived from another ECEF point is then paired with eight headings at
 * 45-degree steps.
 */
using Branelor;
using Branelor.Math;
using Branelor.Terrain;

namespace Branelor.Examples {

    public class ExampleGcsConversion : UnityApplicationEntryPoint {
        Entity marker;

        public override void InitApi() {
            base.InitApi();

            marker = api.entitySystem.Find("Marker");
            var markerPosition = api.transformSystem.GetPosition(marker);
            var llh = ecs.GetComponent<LatLonHeight>(marker);
            // The origin comes from IGeoReferenceSystem, and its x, y and z are passed in that
            // order as the reference for each EcefToLhsYUp call.
            var origin = api.systemAccessor.GetSystem<IGeoReferenceSystem>().GetLatLonHeightOrigin();
            Vector3 outLhs;
            GcsUtils.EcefToLhsYUp(-2477003.25, -4477371.5, 3798537.25, origin.x, origin.y, origin.z, out outLhs);
            Logger.Log(outLhs.ToString());
            GcsUtils.EcefToLhsYUp(-2476978, -4477380.5, 3798543.25, origin.x, origin.y, origin.z, out outLhs);
            Logger.Log(outLhs.ToString());
            GcsUtils.EcefToLhsYUp(-2476936, -4477396, 3798551.75, origin.x, origin.y, origin.z, out outLhs);
            Logger.Log(outLhs.ToString());
            GcsUtils.EcefToLhsYUp(-2476929.75, -4477376.5, 3798579, origin.x, origin.y, origin.z, out outLhs);
            Logger.Log(outLhs.ToString());

            Vector3d ecefOrientationYUp;
            // These are the same three angles as the next call, reordered: Euler (20, 135, 30)
            // here and roll-pitch-yaw (30, 20, 135) there, so the two logged orientations can be
            // compared.
            GcsUtils.LhsYUpEulerToEcefOrientation(-34.900001525878906, 138.60000610351562, new Vector3(20f, 135f, 30f), true, out ecefOrientationYUp);
            Logger.Log("ecefOrientationUnity: " + ecefOrientationYUp.ToString());
            Vector3d ecefOrientationRpy;
            GcsUtils.RollPitchYawToEcefOrientation(-34.900001525878906, 138.60000610351562, new Vector3(30f, 20f, 135f), true, out ecefOrientationRpy);
            Logger.Log("ecefOrientationRpy: " + ecefOrientationRpy.ToString());
            Vector3d testllh;
            // EcefToGeodetic fills testllh, whose x and y feed the heading sweep below.
            GcsUtils.EcefToGeodetic(3742101.6122381142, 3743832.1879411023, 3546412.595750282, out testllh);
            Vector3d northeulerOut;
            // Casting to float keeps only about seven significant digits of the geodetic values
            // before they are passed on.
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, 0f, 0f), false, out northeulerOut);
            Logger.Log("testllh: " + testllh.ToString());
            Logger.Log("North: " + northeulerOut.ToString());

            Vector3d neulerOut;
            // Only the Y angle changes across the sweep, through 0, 45, 90, 135, 180, -135, -90
            // and -45, and each result is logged with a label running from North clockwise through
            // East, South and West.
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, 45f, 0f), false, out neulerOut);
            Logger.Log("ne: " + neulerOut.ToString());
            Vector3d eeulerOut;
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, 90f, 0f), false, out eeulerOut);
            Logger.Log("East: " + eeulerOut.ToString());
            Vector3d seulerOut;
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, 135f, 0f), false, out seulerOut);
            Logger.Log("se: " + seulerOut.ToString());
            Vector3d sueulerOut;
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, 180f, 0f), false, out sueulerOut);
            Logger.Log("South: " + sueulerOut.ToString());
            Vector3d sweulerOut;
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, -135f, 0f), false, out sweulerOut);
            Logger.Log("sw: " + sweulerOut.ToString());
            Vector3d weulerOut;
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, -90f, 0f), false, out weulerOut);
            Logger.Log("West: " + weulerOut.ToString());
            Vector3d nweulerOut;
            GcsUtils.LhsYUpEulerToEcefOrientation((float)testllh.x, (float)testllh.y, new Vector3(0f, -45f, 0f), false, out nweulerOut);
            Logger.Log("nw: " + nweulerOut.ToString());
        }
    }
}

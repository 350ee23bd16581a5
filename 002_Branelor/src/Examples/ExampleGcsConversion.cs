/*
 * Logs the results of several geographic coordinate conversions. Four ECEF points are converted to
 * left-handed Y-up local positions relative to the geo-reference origin. Two orientation
 * conversions are made from the same three angles. Finally, a set of compass headings is turned
 * into ECEF orientations at a position obtained by converting an ECEF point to geodetic
 * coordinates.
 */
namespace Branelor.Examples
{
    using Branelor.Math;
    using Branelor.Terrain;


    public class ExampleGcsConversion : UnityApplicationEntryPoint
    {
        Entity marker;

        public override void InitApi()
        {
            base.InitApi();

            marker = api.entitySystem.Find("Marker");

            Vector3 markerPos = api.transformSystem.GetPosition(marker);

            LatLonHeight latLonHeight = ecs.GetComponent<LatLonHeight>(marker);

            // Every local conversion below is made relative to this origin, so the same ECEF point
            // gives a different local position if the origin changes.
            Vector3d referenceOrigin = api.systemAccessor.GetSystem<IGeoReferenceSystem>().GetLatLonHeightOrigin();

            // Each call reuses the ecef out variable, so each log must come before the next
            // conversion overwrites it.
            GcsUtils.EcefToLhsYUp(-2477003.25, -4477371.50, 3798537.25, referenceOrigin.x, referenceOrigin.y, referenceOrigin.z, out Vector3 ecef);
            Logger.Log(ecef.ToString());

            GcsUtils.EcefToLhsYUp(-2476978.0, -4477380.5, 3798543.25, referenceOrigin.x, referenceOrigin.y, referenceOrigin.z, out ecef);
            Logger.Log(ecef.ToString());

            GcsUtils.EcefToLhsYUp(-2476936, -4477396, 3798551.75, referenceOrigin.x, referenceOrigin.y, referenceOrigin.z, out ecef);
            Logger.Log(ecef.ToString());

            GcsUtils.EcefToLhsYUp(-2476929.75, -4477376.5 ,3798579, referenceOrigin.x, referenceOrigin.y, referenceOrigin.z, out ecef);
            Logger.Log(ecef.ToString());

            // *** Ecef to Orientation ***

            GcsUtils.LhsYUpEulerToEcefOrientation(-34.900001525878906, 138.60000610351562, new Vector3(20, 135, 30), true, out Vector3d ecefOrientationUnity);
            Logger.Log("ecefOrientationUnity: " + ecefOrientationUnity.ToString());

            // This call takes the same three angles as the Euler call above, reordered from Euler
            // (20, 135, 30) to roll 30, pitch 20 and yaw 135.
            GcsUtils.RollPitchYawToEcefOrientation(-34.900001525878906, 138.60000610351562, new Vector3(30, 20, 135), true, out Vector3d ecefOrientationRpy);
            Logger.Log("ecefOrientationRpy: " + ecefOrientationRpy.ToString());

            Vector3d llh;
            // llh is filled with geodetic coordinates. Its x and y are then passed as the first
            // two arguments of each heading conversion, in the positions the literal values take
            // in the calls above.
            GcsUtils.EcefToGeodetic( 3742101.6122381142, 3743832.1879411023, 3546412.595750282, out llh);

                       
            // Only the second Euler component changes, stepping in 45 degree increments from 0 to
            // 180 and from -45 to -135; the log labels name these north through northwest.
            Vector3d northOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, 0, 0), false, out northOrientation); 
            Vector3d neOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, 45, 0), false, out neOrientation);
            Vector3d eastOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, 90, 0), false, out eastOrientation);
            Vector3d seOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, 135, 0), false, out seOrientation);
            Vector3d southOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, 180, 0), false, out southOrientation);
            Vector3d swOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, -135, 0), false, out swOrientation);
            Vector3d westOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, -90, 0), false, out westOrientation);
            Vector3d nwOrientation;
            GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, new Vector3(0, -45, 0), false, out nwOrientation);

            Logger.Log("testllh: " + llh.ToString());
            Logger.Log("North: " + northOrientation.ToString());
            Logger.Log("ne: " + neOrientation.ToString());
            Logger.Log("East: " + eastOrientation.ToString());
            Logger.Log("se: " + seOrientation.ToString());
            Logger.Log("South: " + southOrientation.ToString());
            Logger.Log("sw: " + swOrientation.ToString());
            Logger.Log("West: " + westOrientation.ToString());
            Logger.Log("nw: " + nwOrientation.ToString());
            
        }
    }
}

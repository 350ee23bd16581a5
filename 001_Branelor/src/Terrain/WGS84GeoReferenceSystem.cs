using Branelor.Math;

namespace Branelor.Terrain
{
    /// <summary>
    /// Converts positions between ENU, ECEF, WGS84 geodetic and the left-handed Y-up frame through
    /// GcsUtils. The origin of ENU and Y-up is the LatLonHeight of the entity marked Origin
    /// (read at each call; 0, 0, 0 when there is none), which is local zero.
    /// </summary>
    public class WGS84GeoReferenceSystem : BaseSystem, IGeoReferenceSystem
    {
        public Vector3d GetLatLonHeightOrigin()
        {
            var origins = ecs.GetEntitiesWith(typeof(Origin), typeof(LatLonHeight)).entities;
            return origins.Length > 0 ? ecs.GetComponent<LatLonHeight>(origins[0]).value : new Vector3d(0.0, 0.0, 0.0);
        }

        public Vector3d ConvertSystem(GlobalCoordinateSystem input, Vector3d inputPos, GlobalCoordinateSystem output)
        {
            if (input == output)
                return inputPos;

            Vector3d origin = GetLatLonHeightOrigin();
            Vector3d ecef = inputPos;
            switch (input)
            {
                case GlobalCoordinateSystem.WGS84Geodetic:
                    GcsUtils.GeodeticToEcef(inputPos.x, inputPos.y, inputPos.z, out ecef);
                    break;
                case GlobalCoordinateSystem.ENU:
                    GcsUtils.EnuToEcef(inputPos.x, inputPos.y, inputPos.z, origin.x, origin.y, origin.z, out ecef);
                    break;
                case GlobalCoordinateSystem.LeftHandedYUp:
                    GcsUtils.EnuToEcef(inputPos.x, inputPos.z, inputPos.y, origin.x, origin.y, origin.z, out ecef);
                    break;
            }

            Vector3d result = ecef;
            switch (output)
            {
                case GlobalCoordinateSystem.WGS84Geodetic:
                    GcsUtils.EcefToGeodetic(ecef.x, ecef.y, ecef.z, out result);
                    break;
                case GlobalCoordinateSystem.ENU:
                    GcsUtils.EcefToEnu(ecef.x, ecef.y, ecef.z, origin.x, origin.y, origin.z, out result);
                    break;
                case GlobalCoordinateSystem.LeftHandedYUp:
                    GcsUtils.EcefToEnu(ecef.x, ecef.y, ecef.z, origin.x, origin.y, origin.z, out Vector3d enu);
                    result = new Vector3d(enu.x, enu.z, enu.y);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Euler input is left-handed Y-up Euler angles in degrees, RPY is roll, pitch and yaw as
        /// GcsUtils reads them; ECEF and Axis input is returned as it is.
        /// </summary>
        public Vector3 GetEcefOrientation(GlobalCoordinateSystem input, Vector3 inputPos, OrientationType inputOrientationType, Vector3 inputOrientation, AngleType outputAngleType)
        {
            Vector3d llh = ConvertSystem(input, (Vector3d)inputPos, GlobalCoordinateSystem.WGS84Geodetic);
            bool degrees = outputAngleType == AngleType.Degrees;
            Vector3d orientation;
            switch (inputOrientationType)
            {
                case OrientationType.Euler:
                    GcsUtils.LhsYUpEulerToEcefOrientation(llh.x, llh.y, inputOrientation, degrees, out orientation);
                    return (Vector3)orientation;
                case OrientationType.RPY:
                    GcsUtils.RollPitchYawToEcefOrientation(llh.x, llh.y, inputOrientation, degrees, out orientation);
                    return (Vector3)orientation;
                default:
                    return inputOrientation;
            }
        }
    }
}

/*
 * Geo-referencing contract. It returns the latitude, longitude and height origin, converts
 * double-precision positions between global coordinate systems, and derives an ECEF orientation
 * from an input orientation.
 */
using Branelor.Math;

namespace Branelor.Terrain
{
    public interface IGeoReferenceSystem : IBaseSystem
    {
        Vector3d GetLatLonHeightOrigin();
        Vector3d ConvertSystem(GlobalCoordinateSystem input, Vector3d inputPos, GlobalCoordinateSystem output);
        Vector3 GetEcefOrientation(GlobalCoordinateSystem input, Vector3 inputPos, OrientationType inputOrientationType, Vector3 inputOrientation, AngleType outputAngleType);
    }
}

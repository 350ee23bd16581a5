/*
 * Global frames a CoordinateSystem can use; ENU is 0 and the default.
 */
namespace Branelor.Math
{
    public enum GlobalCoordinateSystem
    {
        ENU,
        ECEF,
        WGS84Geodetic,
        LeftHandedYUp
    }
}

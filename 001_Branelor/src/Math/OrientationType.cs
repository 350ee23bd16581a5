/*
 * How orientation is expressed; Euler is 0 and the default.
 */
namespace Branelor.Math
{
    public enum OrientationType
    {
        Euler,
        Axis,
        ECEF,
        RPY
    }
}

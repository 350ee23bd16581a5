/*
 * Basic geometric shape kinds, from Point to Cube.
 */
namespace Branelor.Math
{
    public enum Shape
    {
        Point,
        Line,
        Polygon,
        Sphere,
        Capsule,
        Cube
    }
}

/*
 * Selects one of the three axis-aligned coordinate planes.
 */
namespace Branelor.Math
{
    public enum CartesianPlane
    {
        XY,
        XZ,
        YZ
    }
}

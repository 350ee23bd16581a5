/*
 * Whether angles are measured in radians or in degrees.
 */
namespace Branelor.Math
{
    public enum AngleType
    {
        Radians,
        Degrees
    }
}

/*
 * Length units, both metric and imperial; Centimeters is 0 and the default.
 */
namespace Branelor.Math
{
    public enum DistanceUnit
    {
        Centimeters,
        Meters,
        Kilometers,
        Inches,
        Feet,
        Yard,
        Miles
    }
}

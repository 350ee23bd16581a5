/*
 * Euler axis orders plus Custom; ZYX is 0 and the default.
 */
namespace Branelor.Math
{
    public enum RotationSequence
    {
        ZYX,
        ZYZ,
        ZXY,
        ZXZ,
        YXZ,
        YXY,
        YZX,
        YZY,
        XYZ,
        XYX,
        XZY,
        XZX,
        Custom
    }
}

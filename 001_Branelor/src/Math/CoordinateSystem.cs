/*
 * Describes a coordinate convention: global frame, angle units, rotation order, orientation form
 * and distance unit.
 */
namespace Branelor.Math
{
    [System.Serializable]
    public struct CoordinateSystem
    {
        public GlobalCoordinateSystem system;
        public AngleType angleType;
        public RotationSequence rotSeq;
        public OrientationType orientationType;
        public DistanceUnit distanceUnit;
    }
}

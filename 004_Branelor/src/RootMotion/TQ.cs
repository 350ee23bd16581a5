using UnityEngine;

namespace RootMotion
{
    // Just a position-rotation tuple.
    public class TQ
    {
        // Position, can be local or world space
        public Vector3 t;
        // Rotation, can be local or world space
        public Quaternion q;

        // Constructor
        public TQ(Vector3 translation, Quaternion rotation)
        {
            // Values are stored exactly as given; the rotation is not normalized.
            t = translation;
            q = rotation;
        }
    } // end of class TQ
}

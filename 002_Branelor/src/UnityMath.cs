using Branelor.Math;

namespace Branelor
{
    /// <summary>
    /// Maths done the way the engine does it.
    /// </summary>
    public static class UnityMath
    {
        /// <summary>
        /// The engine's Euler angles of a rotation, in degrees: about z, then x, then y.
        /// </summary>
        public static readonly QuatToEulerFunc UnityQuatToEuler = q => q.ToUnityQuaternion().eulerAngles.ToVector3();
    }
}

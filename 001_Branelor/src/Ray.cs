using System;

namespace Branelor
{
    /// <summary>
    /// Half-line from origin along direction; the direction is kept as given, not normalised.
    /// </summary>
    [Serializable]
    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public override string ToString()
        {
            return string.Format("Origin: {0}, Dir: {1}", origin, direction);
        }
    }
}

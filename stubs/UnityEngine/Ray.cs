// Stands in for UnityEngine.Ray: an origin and a direction.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A ray. The constructor normalizes the direction; the property setters store it as given.
    /// </summary>
    [Serializable]
    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }

        public Vector3 GetPoint(float distance) => origin + direction * distance;

        public override string ToString() => string.Format("Origin: {0}, Dir: {1}", origin, direction);
    }
}

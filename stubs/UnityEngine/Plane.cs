// Stands in for UnityEngine.Plane: the points p with Dot(normal, p) + distance == 0.
using System;

namespace UnityEngine
{
    /// <summary>
    /// A plane; the side the normal points to is the positive side.
    /// </summary>
    [Serializable]
    public struct Plane
    {
        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            normal = inNormal.normalized;
            distance = -Vector3.Dot(normal, inPoint);
        }

        public Plane(Vector3 inNormal, float d)
        {
            normal = inNormal.normalized;
            distance = d;
        }

        public Vector3 normal { get; set; }
        public float distance { get; set; }

        public float GetDistanceToPoint(Vector3 point) => Vector3.Dot(normal, point) + distance;

        public bool GetSide(Vector3 point) => GetDistanceToPoint(point) > 0f;

        public bool Raycast(Ray ray, out float enter)
        {
            float d = Vector3.Dot(ray.direction, normal);
            float n = -Vector3.Dot(ray.origin, normal) - distance;
            if (System.Math.Abs(d) < Mathf.Epsilon)
            {
                enter = 0f;
                return false;
            }
            enter = n / d;
            return enter > 0f;
        }
    }
}

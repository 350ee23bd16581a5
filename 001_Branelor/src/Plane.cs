/*
 * A serializable plane given by a normal and a distance; CreateFrustum returns arrays of these.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct Plane
    {
        public float distance;
        public Vector3 normal;
    }
}

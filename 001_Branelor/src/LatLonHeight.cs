/*
 * A serializable component that wraps one double-precision Vector3d value.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct LatLonHeight : IEntityComponent
    {
        public Vector3d value;
    }
}

/*
 * A serializable double-precision quaternion with plain x, y, z and w fields.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct Quaterniond
    {
        public double x;
        public double y;
        public double z;
        public double w;
    }
}

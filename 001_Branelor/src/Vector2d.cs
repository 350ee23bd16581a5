/*
 * A serializable double-precision 2D vector with plain x and y fields.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct Vector2d
    {
        public double x;
        public double y;
    }
}

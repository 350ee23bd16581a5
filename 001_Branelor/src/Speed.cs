/*
 * A serializable component with current and max speed floats, read and written through
 * ISpeedSystem.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct Speed : IEntityComponent
    {
        public float current;
        public float max;
    }
}

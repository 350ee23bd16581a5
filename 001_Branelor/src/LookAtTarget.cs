/*
 * A serializable component that pairs a target Entity with a reverse flag.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct LookAtTarget : IEntityComponent
    {
        public Entity target;
        public bool reverse;
    }
}

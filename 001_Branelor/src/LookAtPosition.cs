/*
 * A serializable component that pairs a Vector3 target point with a reverse flag.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct LookAtPosition : IEntityComponent
    {
        public Vector3 target;
        public bool reverse;
    }
}

/*
 * A serializable component holding a target Entity array and a separate maxTargets count.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct MultipleTargets : IEntityComponent
    {
        public Entity[] targets;
        public int maxTargets;
    }
}

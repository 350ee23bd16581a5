/*
 * Serializable component that picks the reference point where inspection is displayed.
 */
using System;

namespace Branelor.UI
{
    [Serializable]
    public struct Inspectable : IEntityComponent
    {
        public ReferencePointType displayPoint;
    }
}

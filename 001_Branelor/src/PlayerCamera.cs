/*
 * A serializable component carrying one bool flag, activateOnCreation.
 */
using System;

namespace Branelor
{
    [Serializable]
    public struct PlayerCamera : IEntityComponent
    {
        public bool activateOnCreation;
    }
}

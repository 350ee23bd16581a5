/*
 * Serializable record of a connected client: a 64-bit ID and a display name.
 */
using System;

namespace Branelor.Network
{
    [Serializable]
    public struct NetworkClient
    {
        public UInt64 ID;
        public string displayName;

        public NetworkClient(UInt64 ID, string displayName)
        {
            this.ID = ID;
            this.displayName = displayName;
        }
    }
}

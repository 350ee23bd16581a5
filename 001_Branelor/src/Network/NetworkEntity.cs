/*
 * Serializable entity component that flags whether a networked entity is a player.
 */
using System;

namespace Branelor.Network
{
    [Serializable]
    public struct NetworkEntity : IEntityComponent
    {
        public bool isPlayer;
    }
}

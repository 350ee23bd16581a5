/*
 * Serializable description of a network room: its name, password, and current and maximum player
 * counts; the constructor takes the password before the counts.
 */
using System;

namespace Branelor.Network
{
    [Serializable]
    public struct NetworkRoom
    {
        public string name;
        public int numPlayers;
        public int maxPlayers;
        public string password;

        public NetworkRoom(string name, string password, int numPlayers, int maxPlayers)
        {
            this.name = name;
            this.password = password;
            this.numPlayers = numPlayers;
            this.maxPlayers = maxPlayers;
        }
    }
}

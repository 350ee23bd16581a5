/*
 * Client connection states covering name server, master server, lobby and game server phases. Each
 * value is its implicit zero-based position in the member order, so reordering changes the integer
 * behind every later member.
 */
namespace Branelor.Network
{
    public enum NetworkClientState
    {
        PeerCreated,
        Authenticating,
        Authenticated,
        JoiningLobby,
        JoinedLobby,
        DisconnectingFromMasterServer,
        ConnectingToGameServer,
        ConnectedToGameServer,
        Joining,
        Joined,
        Leaving,
        DisconnectingFromGameServer,
        ConnectingToMasterServer,
        Disconnecting,
        Disconnected,
        ConnectedToMasterServer,
        ConnectingToNameServer,
        ConnectedToNameServer,
        DisconnectingFromNameServer
    }
}

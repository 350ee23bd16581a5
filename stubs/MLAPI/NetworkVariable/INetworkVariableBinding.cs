// Part of the MLAPI stand-in (not an MLAPI type): how a spawned NetworkBehaviour hands itself to its variables.
namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// Implemented by NetworkVariable; NetworkBehaviour calls Bind on spawn.
    /// </summary>
    internal interface INetworkVariableBinding
    {
        void Bind(NetworkBehaviour behaviour);
    }
}

// Stands in for MLAPI.NetworkVariable.NetworkVariableString: a string NetworkVariable.
using System;

namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// A NetworkVariable of string.
    /// </summary>
    [Serializable]
    public class NetworkVariableString : NetworkVariable<string>
    {
    }
}

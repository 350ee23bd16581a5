// Stands in for MLAPI.NetworkVariable.NetworkVariableInt: an int NetworkVariable.
using System;

namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// A NetworkVariable of int.
    /// </summary>
    [Serializable]
    public class NetworkVariableInt : NetworkVariable<int>
    {
    }
}

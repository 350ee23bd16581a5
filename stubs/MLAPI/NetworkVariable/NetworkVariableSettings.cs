// Stands in for MLAPI.NetworkVariable.NetworkVariableSettings: who may read and write a variable, and how often it is sent.
using System;

namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// Permissions and send rate of a NetworkVariable (reads are not limited in this process; the rate is kept only).
    /// </summary>
    [Serializable]
    public class NetworkVariableSettings
    {
        public NetworkVariablePermission ReadPermission = NetworkVariablePermission.Everyone;
        public NetworkVariablePermission WritePermission = NetworkVariablePermission.ServerOnly;
        public float SendTickrate;
    }
}

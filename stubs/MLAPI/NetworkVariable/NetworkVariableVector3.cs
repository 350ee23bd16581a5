// Stands in for MLAPI.NetworkVariable.NetworkVariableVector3: a Vector3 NetworkVariable.
using System;
using UnityEngine;

namespace MLAPI.NetworkVariable
{
    /// <summary>
    /// A NetworkVariable of Vector3.
    /// </summary>
    [Serializable]
    public class NetworkVariableVector3 : NetworkVariable<Vector3>
    {
        public NetworkVariableVector3(NetworkVariableSettings settings, Vector3 value) : base(settings, value)
        {
        }
    }
}

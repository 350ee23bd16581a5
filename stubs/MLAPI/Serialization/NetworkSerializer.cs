// Stands in for MLAPI.Serialization.NetworkSerializer: reads or writes RPC values.
using System;
using UnityEngine;

namespace MLAPI.Serialization
{
    /// <summary>
    /// RPCs are plain calls in this process and their arguments are never put on a wire, so each Serialize leaves
    /// the value as it is.
    /// </summary>
    public class NetworkSerializer
    {
        public void Serialize(ref bool value)
        {
        }

        public void Serialize(ref int value)
        {
        }

        public void Serialize(ref ulong value)
        {
        }

        public void Serialize(ref float value)
        {
        }

        public void Serialize(ref string value)
        {
        }

        public void Serialize<TEnum>(ref TEnum value) where TEnum : unmanaged, Enum
        {
        }

        public void Serialize(ref Vector3 value)
        {
        }

        public void Serialize(ref Quaternion value)
        {
        }

        public void Serialize(ref Ray value)
        {
        }
    }
}

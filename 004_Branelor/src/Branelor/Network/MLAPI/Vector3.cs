/*
 * Wraps the project's own vector so MLAPI can send it. NetworkSerialize converts data to a Unity
 * vector, lets the serializer write or fill it, and converts the result back into data; implicit
 * conversions move vectors in and out of the wrapper.
 */
using MLAPI.Serialization;
using UnityEngine;
using UnityEngine.Assertions;

namespace Branelor.Network.MLAPI
{
    [System.Serializable] // this is necessary to be passed via RPCs
    public struct Vector3 : INetworkSerializable
    {
        public Branelor.Vector3 data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // The serializer is handed a Unity vector; when reading, vec is overwritten from the
            // stream and its converted value replaces data.
            UnityEngine.Vector3 vec = data.ToUnityVector3();
            serializer.Serialize(ref vec);
            data = vec.ToVector3();
        }

        public static implicit operator Vector3(Branelor.Vector3 vec)
        {
            return new Vector3 { data = vec };
        }

        public static implicit operator Branelor.Vector3(Vector3 vec)
        {
            // Copies the x, y and z components into a new vector.
            return new Branelor.Vector3 { x = vec.data.x, y = vec.data.y, z = vec.data.z };
        }
    }
}

/*
 * MLAPI-serializable wrapper for the simulation's quaternion. Serialization converts to a Unity
 * quaternion, lets MLAPI write or read it, and converts the result back into data, so one method
 * serves both directions.
 */
using System;
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    [Serializable]
    public struct Quaternion : global::MLAPI.Serialization.INetworkSerializable
    {
        public Branelor.Quaternion data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            UnityEngine.Quaternion q = data.ToUnityQuaternion();
            serializer.Serialize(ref q);
            data = q.ToQuaternion();
        }

        public static implicit operator Quaternion(Branelor.Quaternion quat)
        {
            return new Quaternion()
            {
                data = quat
            };
        }

        /// <summary>
        /// Builds a new quaternion from the four wrapped components instead of returning data
        /// itself.
        /// </summary>
        public static implicit operator Branelor.Quaternion(Quaternion quat)
        {
            return new Branelor.Quaternion()
            {
                x = quat.data.x,
                y = quat.data.y,
                z = quat.data.z,
                w = quat.data.w
            };
        }
    }
}

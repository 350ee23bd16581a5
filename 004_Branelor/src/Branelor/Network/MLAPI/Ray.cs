/*
 * MLAPI-serializable wrapper for the simulation's ray. Serialization passes through a
 * UnityEngine.Ray and rebuilds data from it afterwards, and implicit operators convert to and from
 * the plain type.
 */
using System;
using MLAPI.Serialization;

namespace Branelor.Network.MLAPI
{
    [Serializable]
    public struct Ray : global::MLAPI.Serialization.INetworkSerializable
    {
        public Branelor.Ray data;

        public void NetworkSerialize(NetworkSerializer serializer)
        {
            // UnityEngine.Ray normalizes direction when it is set, so a direction of (3, 0, 4) is
            // serialized as (0.6, 0, 0.8).
            UnityEngine.Ray ray = new UnityEngine.Ray()
            {
                origin = data.origin.ToUnityVector3(),
                direction = data.direction.ToUnityVector3()
            };
            serializer.Serialize(ref ray);
            // data is rebuilt after both a write and a read, so even sending a ray leaves
            // data.direction normalized.
            data = new Branelor.Ray()
            {
                origin = ray.origin.ToVector3(),
                direction = ray.direction.ToVector3()
            };
        }

        public static implicit operator Ray(Branelor.Ray ray)
        {
            return new Ray()
            {
                data = ray
            };
        }

        /// <summary>
        /// Copies origin and direction field by field into a new Branelor.Ray.
        /// </summary>
        public static implicit operator Branelor.Ray(Ray ray)
        {
            return new Branelor.Ray()
            {
                direction = ray.data.direction,
                origin = ray.data.origin
            };
        }
    }
}

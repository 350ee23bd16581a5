// Stands in for MLAPI.Spawning.NetworkSpawnManager: prefab hashes.
using System.Text;

namespace MLAPI.Spawning
{
    /// <summary>
    /// Prefab hashes. A network prefab's hash is the hash of its GameObject's name.
    /// </summary>
    public static class NetworkSpawnManager
    {
        /// <summary>
        /// The 64-bit FNV-1a hash of the generator's UTF-8 bytes.
        /// </summary>
        public static ulong GetPrefabHashFromGenerator(string generator)
        {
            ulong hash = 14695981039346656037UL;
            foreach (byte b in Encoding.UTF8.GetBytes(generator ?? ""))
            {
                hash = (hash ^ b) * 1099511628211UL;
            }
            return hash;
        }
    }
}

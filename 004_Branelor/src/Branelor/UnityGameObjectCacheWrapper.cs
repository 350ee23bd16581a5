namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity GameObject Cache bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Utils/GameObject Cache")]
    public class UnityGameObjectCacheWrapper : UnityGameObjectCache
    {
    }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity GameObject System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Unity Game Object System")]
    public class UnityGameObjectSystemBootstrapWrapper : UnityGameObjectSystemBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Resource Loader System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Unity Resource Loader System")]
    public class UnityResourceLoaderSystemBootstrapWrapper : UnityResourceLoaderSystemBootstrap { }
}

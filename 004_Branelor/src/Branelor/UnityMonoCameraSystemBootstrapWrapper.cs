namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Mono Camera System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Rendering/Unity Mono Camera System")]
    public class UnityMonoCameraSystemBootstrapWrapper : UnityMonoCameraSystemBootstrap { }
}

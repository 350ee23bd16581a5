namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Mono Transform System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Unity Mono Transform System")]
    public class UnityMonoTransformSystemBootstrapWrapper : UnityMonoTransformSystemBootstrap { }
}

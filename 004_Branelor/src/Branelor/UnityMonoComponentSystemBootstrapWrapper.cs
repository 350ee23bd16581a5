namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Mono Component System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Unity Mono Component System")]
    public class UnityMonoComponentSystemBootstrapWrapper : UnityMonoComponentSystemBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Application System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Unity Application System")]
    public class UnityApplicationSystemBootstrapWrapper : UnityApplicationSystemBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Health System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Combat/Health System")]
    public class HealthSystemBootstrapWrapper : HealthSystemBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Health bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Combat/Health")]
    public class HealthBootstrapWrapper : HealthBootstrap { }
}

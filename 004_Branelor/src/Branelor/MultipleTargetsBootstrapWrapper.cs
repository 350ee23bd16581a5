namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Multiple Targets bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Combat/Multiple Targets")]
    public class MultipleTargetsBootstrapWrapper : MultipleTargetsBootstrap { }
}

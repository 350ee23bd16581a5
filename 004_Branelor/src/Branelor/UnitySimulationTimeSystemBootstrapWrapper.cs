namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Unity Simulation Time System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Unity Simulation Time System")]
    public class UnitySimulationTimeSystemBootstrapWrapper : UnitySimulationTimeSystemBootstrap { }
}

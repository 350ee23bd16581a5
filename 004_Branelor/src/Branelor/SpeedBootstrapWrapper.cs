namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Speed bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Movement/Speed")]
    public class SpeedBootstrapWrapper : SpeedBootstrap
    {
    }
}

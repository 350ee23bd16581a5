namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Speed System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Movement/Speed System")]
    public class SpeedSystemBootstrapWrapper : SpeedSystemBootstrap
    {
    }
}

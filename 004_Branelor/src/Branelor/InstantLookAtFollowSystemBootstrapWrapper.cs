namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Instant Look At Follow System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Instant Look At Follow System")]
    public class InstantLookAtFollowSystemBootstrapWrapper : InstantLookAtFollowSystemBootstrap { }
}

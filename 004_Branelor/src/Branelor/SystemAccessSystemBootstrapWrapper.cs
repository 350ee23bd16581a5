namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the System Access System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/System Access System")]
    public class SystemAccessSystemBootstrapWrapper : SystemAccessSystemBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Player Camera bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Rendering/Player Camera")]
    public class PlayerCameraBootstrapWrapper : PlayerCameraBootstrap { }
}

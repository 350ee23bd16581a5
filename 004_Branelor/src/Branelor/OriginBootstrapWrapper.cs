namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Origin bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Origin")]
    public class OriginBootstrapWrapper : OriginBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Reference Point bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Reference Point")]
    public class ReferencePointBootstrapWrapper : ReferencePointBootstrap { }
}

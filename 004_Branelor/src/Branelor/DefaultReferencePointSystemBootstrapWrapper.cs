namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Default Reference Point System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Default Reference Point System")]
    public class DefaultReferencePointSystemBootstrapWrapper : DefaultReferencePointSystemBootstrap { }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the DIS Representation bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/DIS Representation")]
    public class DisRepresentationBootstrapWrapper : DisRepresentationBootstrap { }
}

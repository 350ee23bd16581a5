namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Lat Lon Height bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Lat Lon Height")]
    public class LatLonHeightBootstrapWrapper : LatLonHeightBootstrap { }
}

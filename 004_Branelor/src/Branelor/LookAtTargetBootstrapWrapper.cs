namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Look At Target bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Look At Target")]
    public class LookAtTargetBootstrapWrapper : LookAtTargetBootstrap { }
}

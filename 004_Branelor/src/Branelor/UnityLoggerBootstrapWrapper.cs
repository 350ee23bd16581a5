namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component Wrapper for the Unity Logger bootstrap
    /// </summary>
    [AddComponentMenu("Call to Action/Logging/Unity Logger")]
    public class UnityLoggerBootstrapWrapper : UnityLoggerBootstrap
    {
    }
}

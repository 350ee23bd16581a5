/*
 * Exposes the logger bootstrap as a component under the Logging menu.
 */
namespace Branelor
{
    using UnityEngine;

    [AddComponentMenu("Call to Action/Logging/Logger")]
    public class LoggerBootstrapWrapper : LoggerBootstrap
    {
    }
}

/*
 * Lists the inherited event logger bootstrap, unchanged, under Logging in Unity's Add Component
 * menu.
 */
using UnityEngine;

namespace Branelor.Events
{
    [AddComponentMenu("Call to Action/Logging/Event Logger")]
    public class EventLoggerBootstrapWrapper : EventLoggerBootstrap { }
}

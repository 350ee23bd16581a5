/*
 * Lists the inherited event system bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Events
{
    [AddComponentMenu("Call to Action/Events/Event System")]
    public class EventSystemBootstrapWrapper : EventSystemBootstrap { }
}

/*
 * Lists the inherited legacy input system bootstrap, unchanged, in Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.Input
{
    [AddComponentMenu("Call to Action/Input/Unity Mono Legacy Input System")]
    public class UnityMonoLegacyInputSystemBootstrapWrapper : UnityMonoLegacyInputSystemBootstrap { }
}

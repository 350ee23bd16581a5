/*
 * Menu-only subclass exposing AttackTimerUpdateSystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Attack Timer Update System")]
    public class AttackTimerUpdateSystemBootstrapWrapper : AttackTimerUpdateSystemBootstrap { }
}

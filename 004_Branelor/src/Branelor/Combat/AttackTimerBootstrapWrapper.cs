/*
 * Menu-only subclass exposing AttackTimerBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Attack Timer")]
    public class AttackTimerBootstrapWrapper : AttackTimerBootstrap { }
}

/*
 * Menu-only subclass exposing AttackRangeBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Attack Range")]
    public class AttackRangeBootstrapWrapper : AttackRangeBootstrap { }
}

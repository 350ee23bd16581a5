/*
 * Menu-only subclass exposing DamageBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Damage")]
    public class DamageBootstrapWrapper : DamageBootstrap { }
}

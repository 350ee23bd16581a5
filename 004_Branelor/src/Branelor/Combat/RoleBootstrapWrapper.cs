/*
 * Menu-only subclass exposing RoleBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Role")]
    public class RoleBootstrapWrapper : RoleBootstrap { }
}

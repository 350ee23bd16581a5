/*
 * Menu-only subclass exposing HealthIntBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Health Int")]
    public class HealthIntBootstrapWrapper : HealthIntBootstrap { }
}

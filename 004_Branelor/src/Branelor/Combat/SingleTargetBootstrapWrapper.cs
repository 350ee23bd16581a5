/*
 * Menu-only subclass exposing SingleTargetBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Single Target")]
    public class SingleTargetBootstrapWrapper : SingleTargetBootstrap { }
}

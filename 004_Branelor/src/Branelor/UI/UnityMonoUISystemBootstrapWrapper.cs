/*
 * Menu-only subclass exposing UnityMonoUISystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Unity Mono UI System")]
    public class UnityMonoUISystemBootstrapWrapper : UnityMonoUISystemBootstrap { }
}

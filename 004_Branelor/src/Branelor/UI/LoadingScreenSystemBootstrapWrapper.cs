/*
 * Menu-only subclass exposing LoadingScreenSystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Loading Screen System")]
    public class LoadingScreenSystemBootstrapWrapper : LoadingScreenSystemBootstrap { }
}

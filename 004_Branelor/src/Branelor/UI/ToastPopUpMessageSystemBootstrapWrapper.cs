/*
 * Menu-only subclass exposing ToastPopUpMessageSystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Toast Pop Up Message System")]
    public class ToastPopUpMessageSystemBootstrapWrapper : ToastPopUpMessageSystemBootstrap { }
}

/*
 * Menu-only subclass exposing ModalDialogDisplayFromResourcePoolingSystemBootstrap in the editor's
 * Add Component menu, inheriting everything.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Modal Dialog Display From Resource Pooling System")]
    public class ModalDialogDisplayFromResourcePoolingSystemBootstrapWrapper : ModalDialogDisplayFromResourcePoolingSystemBootstrap { }
}

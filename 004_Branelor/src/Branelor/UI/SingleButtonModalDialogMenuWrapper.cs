/*
 * Menu-only subclass exposing SingleButtonModalDialogMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Single Button Modal Dialog Menu")]
    public class SingleButtonModalDialogMenuWrapper : SingleButtonModalDialogMenu { }
}

/*
 * Menu-only subclass exposing ToastMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Toast Menu")]
    public class ToastMenuWrapper : ToastMenu { }
}

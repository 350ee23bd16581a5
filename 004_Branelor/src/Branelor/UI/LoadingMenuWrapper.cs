/*
 * Menu-only subclass exposing LoadingMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Loading Menu")]
    public class LoadingMenuWrapper : LoadingMenu { }
}

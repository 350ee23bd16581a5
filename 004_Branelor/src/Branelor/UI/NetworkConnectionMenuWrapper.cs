/*
 * Menu-only subclass exposing NetworkConnectionMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/NetworkConnectionMenu")]
    public class NetworkConnectionMenuWrapper : NetworkConnectionMenu { }
}

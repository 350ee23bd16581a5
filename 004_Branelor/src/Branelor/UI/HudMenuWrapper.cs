/*
 * Menu-only subclass exposing HudMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Hud Menu")]
    public class HudMenuWrapper : HudMenu { }
}

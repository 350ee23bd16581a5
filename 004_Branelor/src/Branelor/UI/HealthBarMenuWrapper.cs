/*
 * Menu-only subclass exposing HealthBarMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Health Bar Menu")]
    public class HealthBarMenuWrapper : HealthBarMenu { }
}

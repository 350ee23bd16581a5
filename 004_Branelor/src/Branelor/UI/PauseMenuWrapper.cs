/*
 * Menu-only subclass exposing PauseMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Pause Menu")]
    public class PauseMenuWrapper : PauseMenu { }
}

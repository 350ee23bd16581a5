/*
 * Menu-only subclass exposing SceneSelectMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/SceneSelectMenu")]
    public class SceneSelectMenuWrapper : SceneSelectMenu { }
}

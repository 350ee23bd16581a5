/*
 * Menu-only subclass exposing SceneSelectionElement in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Scene Select Element")]
    public class SceneSelectionElementWrapper : SceneSelectionElement { }
}

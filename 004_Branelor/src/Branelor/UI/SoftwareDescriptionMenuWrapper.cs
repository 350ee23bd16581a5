/*
 * Menu-only subclass exposing SoftwareDescriptionMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Software Description Menu")]
    public class SoftwareDescriptionMenuWrapper : SoftwareDescriptionMenu { }
}

/*
 * Menu-only subclass exposing SoftwareVersionMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Software Version Menu")]
    public class SoftwareVersionMenuWrapper : SoftwareVersionMenu { }
}

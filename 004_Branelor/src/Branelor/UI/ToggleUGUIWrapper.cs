/*
 * Menu-only subclass exposing ToggleUGUI in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Toggle (UGUI)")]
    public class ToggleUGUIWrapper : ToggleUGUI { }
}

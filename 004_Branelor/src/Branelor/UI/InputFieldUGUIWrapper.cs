/*
 * Menu-only subclass exposing InputFieldUGUI in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/InputField (UGUI)")]
    public class InputFieldUGUIWrapper : InputFieldUGUI { }
}

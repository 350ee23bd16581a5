/*
 * Menu-only subclass exposing RawImageUGUI in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Raw Image (UGUI)")]
    public class RawImageUGUIWrapper : RawImageUGUI { }
}

/*
 * Menu-only subclass exposing LabelUGUI in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Label (UGUI)")]
    public class LabelUGUIWrapper : LabelUGUI { }
}

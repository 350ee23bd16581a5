/*
 * Menu-only subclass exposing ImageUGUI in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Image (UGUI)")]
    public class ImageUGUIWrapper : ImageUGUI { }
}

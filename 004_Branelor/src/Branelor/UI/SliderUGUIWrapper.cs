/*
 * Menu-only subclass exposing SliderUGUI in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Slider (UGUI)")]
    public class SliderUGUIWrapper : SliderUGUI { }
}

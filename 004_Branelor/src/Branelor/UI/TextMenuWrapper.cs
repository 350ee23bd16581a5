/*
 * Menu-only subclass exposing TextMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Text Menu")]
    public class TextMenuWrapper : TextMenu { }
}

/*
 * Menu-only subclass exposing MessageSenderMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/MessageSenderMenu")]
    public class MessageSenderMenuWrapper : MessageSenderMenu { }
}

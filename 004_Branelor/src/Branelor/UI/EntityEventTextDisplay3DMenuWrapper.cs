/*
 * Menu-only subclass exposing EntityEventTextDisplay3DMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Entity Event Text Display 3D Menu")]
    public class EntityEventTextDisplay3DMenuWrapper : EntityEventTextDisplay3DMenu { }
}

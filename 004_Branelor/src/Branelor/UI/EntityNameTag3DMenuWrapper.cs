/*
 * Menu-only subclass exposing EntityNameTag3DMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Entity Name Tag 3D Menu")]
    public class EntityNameTag3DMenuWrapper : EntityNameTag3DMenu { }
}

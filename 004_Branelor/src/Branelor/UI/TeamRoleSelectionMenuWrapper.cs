/*
 * Menu-only subclass exposing TeamRoleSelectionMenu in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Menus/Team Role Selection Menu")]
    public class TeamRoleSelectionMenuWrapper : TeamRoleSelectionMenu { }
}

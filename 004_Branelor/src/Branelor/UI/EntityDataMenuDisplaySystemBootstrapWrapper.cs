/*
 * Menu-only subclass exposing EntityDataMenuDisplaySystemBootstrap in the editor's Add Component
 * menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Entity Data Menu Display System")]
    public class EntityDataMenuDisplaySystemBootstrapWrapper : EntityDataMenuDisplaySystemBootstrap { }
}

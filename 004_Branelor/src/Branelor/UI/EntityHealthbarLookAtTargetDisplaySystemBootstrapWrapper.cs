/*
 * Menu-only subclass exposing EntityHealthBarLookAtTargetDisplaySystemBootstrap in the editor's
 * Add Component menu, inheriting everything.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Entity Health Bar Look At Target Display System")]
    public class EntityHealthBarLookAtTargetDisplaySystemBootstrapWrapper : EntityHealthBarLookAtTargetDisplaySystemBootstrap { }
}

/*
 * Menu-only subclass exposing FieldOfViewMeshDisplaySystemBootstrap in the editor's Add Component
 * menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Field Of View Mesh Display System")]
    public class FieldOfViewMeshDisplaySystemBootstrapWrapper : FieldOfViewMeshDisplaySystemBootstrap { }
}

/*
 * Menu-only subclass exposing InspectableBootstrap in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Inspectable")]
    public class InspectableBootstrapWrapper : InspectableBootstrap { }
}

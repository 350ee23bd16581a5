/*
 * Menu-only subclass exposing LayoutGroup in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Elements/Layout Group")]
    public class LayoutGroupWrapper : LayoutGroup { }
}

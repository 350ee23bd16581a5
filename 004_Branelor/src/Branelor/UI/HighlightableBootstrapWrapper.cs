/*
 * Menu-only subclass exposing HighlightableBootstrap in the editor's Add Component menu.
 */
namespace Branelor.UI {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Highlightable")]
    public class HighlightableBootstrapWrapper : HighlightableBootstrap { }
}

/*
 * Menu-only subclass exposing TargetSearcherBootstrap in the editor's Add Component menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Target Searcher")]
    public class TargetSearcherBootstrapWrapper : TargetSearcherBootstrap { }
}

/*
 * Menu-only subclass exposing DefaultSuppressionSystemBootstrap in the editor's Add Component
 * menu.
 */
namespace Branelor.Combat {
    [UnityEngine.AddComponentMenu("Call to Action/Combat/Default Suppression System")]
    public class DefaultSuppressionSystemBootstrapWrapper : DefaultSuppressionSystemBootstrap { }
}

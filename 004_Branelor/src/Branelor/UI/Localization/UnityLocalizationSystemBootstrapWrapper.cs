/*
 * Menu-only subclass exposing UnityLocalizationSystemBootstrap in the editor's Add Component menu.
 */
namespace Branelor.UI.Localization {
    [UnityEngine.AddComponentMenu("Call to Action/UI/Localization/Unity Localization System")]
    public class UnityLocalizationSystemBootstrapWrapper : UnityLocalizationSystemBootstrap { }
}

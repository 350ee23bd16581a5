/*
 * Menu-only subclass exposing LocalizedLabel in the editor's Add Component menu.
 */
namespace Branelor.UI.Localization {
    [UnityEngine.AddComponentMenu("Call to Action/Localization/Localized Label")]
    public class LocalizedLabelWrapper : LocalizedLabel { }
}

/*
 * Menu-only subclass exposing LocalizationDictionary in the editor's Add Component menu.
 */
namespace Branelor.UI.Localization {
    [UnityEngine.AddComponentMenu("Call to Action/Localization/Localization Dictionary")]
    public class LocalizationDictionaryWrapper : LocalizationDictionary { }
}

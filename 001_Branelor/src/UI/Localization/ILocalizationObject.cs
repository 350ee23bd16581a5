/*
 * Object with a localization key that accepts its translated text.
 */
namespace Branelor.UI.Localization
{
    public interface ILocalizationObject
    {
        string key { get; set; }
        void Localize(string translatedText);
    }
}

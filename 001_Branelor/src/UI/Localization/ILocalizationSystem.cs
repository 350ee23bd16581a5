/*
 * Localization contract that lists languages and sets one, with SetLanguage reporting success. It
 * translates keys, optionally with extra values.
 */
namespace Branelor.UI.Localization
{
    public interface ILocalizationSystem : IBaseSystem
    {
        string currentLanguage { get; }
        void Localize();
        bool SetLanguage(string language);
        string Translate(string key);
        string Translate(string key, params object[] values);
        string[] GetLanguages();
    }
}

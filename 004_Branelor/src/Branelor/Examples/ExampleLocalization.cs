/*
 * Logs the translation of "Hello" in every language the localization system reports, switching the
 * active language before each lookup. After the loop the last listed language stays active. With
 * no languages, nothing is logged and the language is left unchanged.
 */
using Branelor;
using UnityEngine;
using Branelor.UI.Localization;

namespace Branelor.Examples {
    public class ExampleLocalization : UnityApplicationEntryPoint
    {
        public override void InitApi() {
            base.InitApi();
            ILocalizationSystem system = api.systemAccessor.GetSystem<ILocalizationSystem>();
            string[] langs = system.GetLanguages();

            foreach(string lang in langs)
            {
                system.SetLanguage(lang);
                Logger.LogFormat("{0}: {1}", lang, system.Translate("Hello"));
            }
        }
    }
}

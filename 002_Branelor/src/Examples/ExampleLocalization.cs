/*
 * Cycles through every language the localization system reports, switching to each in turn and
 * logging its translation of "Hello"; the last language listed stays selected.
 */
using Branelor.UI.Localization;
using UnityEngine;

namespace Branelor.Examples
{
	public class ExampleLocalization : UnityApplicationEntryPoint
	{
		public override void InitApi()
		{
			base.InitApi();
			var localizationSystem = api.systemAccessor.GetSystem<ILocalizationSystem>();
   
			string[] languages = localizationSystem.GetLanguages();
			
			foreach(string lang in languages)
			{
				localizationSystem.SetLanguage(lang);
				Logger.LogFormat("{0}: {1}", lang, localizationSystem.Translate("Hello"));
			}
	
		}
	}
}

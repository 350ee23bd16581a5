using System;
using System.Collections.Generic;
using UnityEngine;

namespace Branelor.UI.Localization
{
    /// <summary>
    /// Localization system for providing translated values to the game
    /// </summary>
    public class UnityLocalizationSystem : UnityBaseSystem, ILocalizationSystem
    {
        private LocalizationDictionary localizationDictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnityLocalizationSystem"/> class.
        /// </summary>
        /// <param name="localizationDictionary">Localization dictionary object</param>
        public UnityLocalizationSystem (LocalizationDictionary localizationDictionary)
        {
            this.localizationDictionary = localizationDictionary;
        }

        /// <summary>
        /// The current language.
        /// </summary>
        public string currentLanguage { get { return localizationDictionary.CurrentLanguage; } }

        /// <summary>
        /// Creates a default localization asset from the resource folder if it wasn't found when adding the system.
        /// Once the dictionary has been configured, localize all scene objects.
        /// </summary>
        public override void Init()
        {
            base.Init();
            
            // When the bootstrap gives no dictionary, one is made from the
            // "LocalizationDictionary" resource under the scene root.
            if (localizationDictionary == null)
            {
                Entity localDictionaryEntity = gameObjectSystem.CreateFromResource("LocalizationDictionary", Vector3.zero, Quaternion.identity, gameObjectSystem.sceneRoot);
                localizationDictionary = compSystem.GetComponent<LocalizationDictionary>( localDictionaryEntity );
            }

            //once the dictionary is configured, lookup all localization components and localize them by setting the text that already has been translated
            Localize();
        }

        /// <summary>
        /// Finds all localization objects in the scene and localizes their string based on the language key assigned to them.
        /// </summary>
        public void Localize()
        {
            // Inactive objects are included, so hidden UI is translated too. This runs only on
            // demand and does not run again after SetLanguage.
            List<UnityLocalizationObject> localizedComponents = GameObjectUtils.FindObjectsOfTypeAll<UnityLocalizationObject>(true);
            foreach (UnityLocalizationObject localElement in localizedComponents)
            {
                if (String.IsNullOrEmpty(localElement.key))
                {
                    continue;
                }
                localElement.Localize(Translate(localElement.key));
            }
        }

        /// <summary>
        /// Sets the active language based on a string name. This name should match the code of a
        /// configured language group.
        /// </summary>
        /// <param name="lang">name of the language</param>
        /// <returns>dictionary setting language setting succeeded</returns>
        public bool SetLanguage(string lang)
        {
            return localizationDictionary.LoadLanguage(lang);
        }

        /// <summary>
        /// Translates a key into a translated value
        /// </summary>
        /// <param name="key">lookup key</param>
        /// <returns>translated string based on key</returns>
        public string Translate(string key)
        {
            return localizationDictionary.GetWord(key);
        }

        /// <summary>
        /// Translates a key into a translated value
        /// </summary>
        /// <param name="key">lookup key</param>
        /// <param name="values">formatting required for the string after translation</param>
        /// <returns>translated string based on key</returns>
        public string Translate(string key, params object[] values)
        {
            string translated = "";
            // An empty params call passes a non-null empty array, so a translation holding "{0}"
            // will throw a FormatException. Only an explicit null skips formatting.
            if (values != null)
            {
                translated = string.Format(localizationDictionary.GetWord(key), values);
            }
            else
            {
                translated = Translate(key);
            }
            return translated;
        }

        /// <summary>
        /// Gets all the available languages for translation
        /// </summary>
        /// <returns>all available languages</returns>
        public string[] GetLanguages()
        {
            return localizationDictionary.GetLanguageNames();
        }
    }

    [AddComponentMenu("")]
    public class UnityLocalizationSystemBootstrap : SystemBootstrap<UnityLocalizationSystem>, ISystemBootstrap<ILocalizationSystem>
    {
        public LocalizationDictionary localizationDictionary;

        protected override UnityLocalizationSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityLocalizationSystem(localizationDictionary);
        }

        ILocalizationSystem ISystemBootstrap<ILocalizationSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

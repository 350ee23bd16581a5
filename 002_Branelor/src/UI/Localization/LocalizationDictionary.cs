using System;
using System.Collections.Generic;
using UnityEngine;

namespace Branelor.UI.Localization
{
    /// <summary>
    /// Data container holding the localization data of the selectable languages
    /// </summary>
    [AddComponentMenu("")]
    public class LocalizationDictionary : UnityMonoBehaviour
    {
        /// <summary>
        /// Structure to hold language data in an array
        /// </summary>
        [Serializable]
        public class LanguageGroup
        {
            /// <summary>
            /// Identifier for a language 
            /// </summary>
            public string languageCode;

            /// <summary>
            /// An array of text assets that make up language data
            /// </summary>
            public TextAsset[] textAssets;
        }
        /// <summary>
        /// The active language
        /// </summary>
        public string m_CurrentLanguage = "en-us";

        /// <summary>
        /// Should this component live past scenes? Does not persist if this is a child of another object
        /// </summary>
        public bool m_DontDestroyOnLoad = false;

        /// <summary>
        /// This holds all the languages as selectable options. This must be manually populated since bundling isn't supported on Unity 5
        /// </summary>
        public LanguageGroup[] m_LanguageGroups;

        /// <summary>
        /// The current language
        /// </summary>
        public string CurrentLanguage { get { return m_CurrentLanguage; } }

        /// <summary>
        /// Initializes a singleton instance of this dictionary and loads the current language
        /// </summary>
        public override void Awake()
        {
            base.Awake();

            // Only the first instance becomes the shared instance, and later copies destroy their
            // own game object.
            if (m_instance == null)
            {
                m_instance = this;
                // DontDestroyOnLoad only applies to root objects, so a dictionary placed under a
                // parent is not kept between scenes.
                if( transform.parent == null && m_DontDestroyOnLoad )
                    GameObject.DontDestroyOnLoad(gameObject);
            }
            else
            {
                Destroy(gameObject);
            }

            // This runs even on a duplicate that has just been marked for destruction, because
            // Destroy only takes effect at the end of the frame.
            LoadLanguage(m_CurrentLanguage);
        }

        /// <summary>
        /// Attempts to load a language from the language groups. Typically used to configure a language specific to the users computer.
        /// </summary>
        /// <param name="langName">language name, typically ISO 639 / IETF language tag standard)</param>
        /// <returns>True if loading succeeded, failure returns false</returns>
        public bool LoadLanguage(string langName)
        {
            // The old words are cleared first, so an unknown language name leaves the dictionary
            // empty rather than keeping the previous language.
            m_Dictionary.Clear();
            LanguageGroup lang = FindLanguage(langName);
            bool languageLoaded = false;
            if (lang != null)
            {
                m_CurrentLanguage = langName;
                // A language group with no text assets returns false even though the language was
                // found and m_CurrentLanguage was changed.
                for (int i = 0; i < lang.textAssets.Length; ++i)
                {
                    languageLoaded = LoadLanguage(lang.textAssets[i]);
                    if (!languageLoaded)
                    {
                        Debug.LogErrorFormat("Failed to load language file {0} at index {1}", lang.textAssets[i].name, i);
                        // Loading stops at the first missing asset, so words from earlier assets
                        // stay loaded but the call returns false.
                        break;
                    }
                }
            }
            return languageLoaded;
        }

        /// <summary>
        /// Return an array of language names that are selectable
        /// </summary>
        public string[] GetLanguageNames()
        {
            string[] langNameList = new string[m_LanguageGroups.Length];
            for (int i = 0; i < m_LanguageGroups.Length; ++i)
            {
                langNameList[i] = m_LanguageGroups[i].languageCode;
            }

            return langNameList;
        }

        /// <summary>
        /// Return a translated value based on the key string
        /// </summary>
        /// <param name="key">key that references some dictionary value</param>
        /// <returns>dictionary value, or the key itself if the lookup failed</returns>
        public string GetWord(string key)
        {
            if (String.IsNullOrEmpty(key))
                return String.Empty;

            string term = key;
            // A missing key returns the key itself, so untranslated labels show the key and not an
            // empty string.
            if (m_Dictionary.ContainsKey(key))
            {
                term = m_Dictionary[key];
            }
            else
            {
                Debug.LogWarning(string.Format("Key \"{0}\" doesn't exist in language {1}", key, m_CurrentLanguage));
            }
            return term;
        }

        /// <summary>
        /// Find a language by searching through the languageGroup array for a string match
        /// </summary>
        /// <param name="langName">language name</param>
        /// <returns>language group</returns>
        protected LanguageGroup FindLanguage(string langName)
        {
            LanguageGroup language = Array.Find(m_LanguageGroups, l => l.languageCode == langName);
            if (language == null)
            {
                Debug.LogError("Failed to find language " + langName);
            }
            return language;
        }

        /// <summary>
        /// Generate dictionary data from a language text asset
        /// </summary>
        /// <param name="lang">text asset holding key=value lines</param>
        protected bool LoadLanguage(TextAsset lang)
        {
            string[] bundleLines;
            if (lang == null)
            {
                return false;
            }

            // Splitting on '\n' leaves a trailing '\r' on lines from CRLF files, and the Trim
            // calls below remove it.
            bundleLines = lang.text.Split('\n');
            // Loop through all lines in the language file and populate the dictionary
            foreach (string line in bundleLines)
            {
                if (String.IsNullOrEmpty(line))
                    continue;

                //lines that are empty or begin with a hash will be ignored
                if (line[0] == '#' || line == "\r" || line == "\r\n")
                {
                    continue;
                }

                //seperate the definition by the equals character
                string[] lineSplit = line.Split('=');
                // Only the first '=' separates key from value, so "a=b=c" stores key "a" with
                // value "b=c".
                if (lineSplit == null || lineSplit.Length < 2)
                {
                    Debug.LogWarning("Failed to load line " + line);
                    continue;
                }

                //remove whitespace and add the key/data to the dictionary
                string key = lineSplit[0].Trim();
                // The first definition of a key wins, across every asset loaded for the same
                // language.
                if( m_Dictionary.ContainsKey(key) )
                {
                    Debug.LogWarning("Duplicate key in language: " + lang.name + " Key: " + key);
                    continue;
                }
                m_Dictionary.Add(key, String.Join("=", lineSplit, 1, lineSplit.Length - 1).Trim());
            }
            return true;
        }

        static public LocalizationDictionary m_instance;
        private Dictionary<string, string> m_Dictionary = new Dictionary<string, string>();

        void PrintDictionary()
        {
            foreach( var item in m_Dictionary)
            {
                Debug.Log(item.Key + " " + item.Value);
            }
        }
    }
}

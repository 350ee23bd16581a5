using UnityEngine;

namespace Branelor.UI.Localization
{
    /// <summary>
    /// Base version of a localized type that has its text or texture configured via a string key.
    /// </summary>
    public abstract class UnityLocalizationObject : UnityMonoBehaviour, ILocalizationObject
    {
        /// <summary>
        /// The object that is localized.
        /// </summary>
        [Tooltip("The localization key that is used for translation")]
        public string m_key = "";

        /// <summary>
        /// Gets or sets the key used to handle localizing the object.
        /// </summary>
        public string key
        {
            get
            {
                return m_key;
            }
            set
            {
                m_key = value;
            }
        }

        /// <summary>
        /// Should implement how your object handles localizing data that was already translated.
        /// </summary>
        /// <param name="translatedText">the string that has been translated based on the key after lookup</param>
        public abstract void Localize(string translatedText);
    }

}

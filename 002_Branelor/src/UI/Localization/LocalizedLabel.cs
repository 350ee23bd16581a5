using UnityEngine;

namespace Branelor.UI.Localization
{
    /// <summary>
    /// A component that can be used to automatically localize text on UI.
    /// </summary>
    [RequireComponent(typeof(Label))]
    [AddComponentMenu("")]
    public class LocalizedLabel : UnityLocalizationObject
    {
        /// <summary>
        /// Set text based on localization.
        /// </summary>
        /// <param name="translatedText"></param>
        public override void Localize(string translatedText)
        {
            // GetComponent is looked up on every call. RequireComponent ensures a Label is
            // present, and it is assumed to provide ILabel.
            var textInterface = GetComponent<ILabel>();
            textInterface.text = translatedText;
        }

    }
}

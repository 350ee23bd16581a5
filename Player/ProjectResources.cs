using System.IO;
using System.Linq;
using Branelor.UI;
using Branelor.UI.Localization;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// What the Unity project's Resources folder holds for every scene: the LocalizationDictionary prefab, whose
    /// language groups are the language text files of Assets/Localization (one a language, named by its code), and the
    /// ToastPopUpMenu prefab that the toast system shows its messages in (a ToastMenu with its ToastText label).
    /// </summary>
    public static class ProjectResources
    {
        public static void Register()
        {
            Host.AddResource("LocalizationDictionary", Host.Prefab(() =>
            {
                var go = new GameObject("LocalizationDictionary");
                var dictionary = go.AddComponent<LocalizationDictionary>();
                dictionary.m_LanguageGroups = Directory.GetFiles(Path.Combine(Application.dataPath, "Localization"), "*.txt")
                    .OrderBy(file => file, System.StringComparer.Ordinal)
                    .Select(file => new LocalizationDictionary.LanguageGroup
                    {
                        languageCode = Path.GetFileNameWithoutExtension(file),
                        textAssets = new[] { new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(file) } }
                    })
                    .ToArray();
                return go;
            }));
            Host.AddResource("ToastPopUpMenu", Host.Prefab(() =>
            {
                GameObject canvas = SceneKit.Canvas("ToastPopUpMenu");
                return SceneKit.Add<ToastMenu>(canvas, ("uiText", SceneKit.Label("ToastText", canvas, ""))).gameObject;
            }));
        }
    }
}

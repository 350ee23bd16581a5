/*
 * Declares application-level settings and actions: background running, target frame rate, screen
 * size, data paths, scene loading, stored preferences, cached command-line arguments and quitting.
 */
namespace Branelor
{
    public interface IApplicationSystem : IBaseSystem
    {
        bool runInBackground { get; set; }
        int targetFrameRate { get; set; }
        int screenWidth { get; }
        string dataPath { get; }
        string persistentDataPath { get; }
        int screenHeight { get; }
        /// <summary>
        /// Exposed as its own read-only property beside screenWidth and screenHeight, as a Vector2.
        /// </summary>
        Vector2 screenCenter { get; }

        void LoadScene(string sceneName);

        void ReloadScene();

        /// <summary>
        /// Preferences are set through overloads on the value type but read back through separately
        /// named getters, because C# cannot overload a method on its return type alone.
        /// </summary>
        void SetPreference(string pref, string value);
        void SetPreference(string pref, int value);
        void SetPreference(string pref, float value);
        void SetPreference(string pref, bool value);
        string GetPreferenceString(string pref);
        int GetPreferenceInt(string pref);
        float GetPreferenceFloat(string pref);
        bool GetPreferenceBool(string pref);

        void CacheCommandLineArg(string arg);
        void CacheCommandLineArg(string arg, string value);

        /// <summary>
        /// The caller chooses the result type T when reading a cached argument.
        /// </summary>
        T GetCommandLineArgValue<T>(string arg);

        bool IsCommandLineArgCached(string arg);

        void Quit();
    }
}

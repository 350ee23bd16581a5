/*
 * Puts Unity's application, screen, scene and preference calls behind IApplicationSystem and keeps
 * the command-line cache that Init fills. Until Init has run, the cache holds only what
 * CacheCommandLineArg put there directly. Init also subscribes OnLoadScene, so a dispatched
 * LoadScene event switches scenes through the same path as LoadScene.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Branelor.Events;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Branelor
{
    /// <summary>
    /// Application settings, screen and paths from Unity's Application and Screen, scenes through
    /// SceneManager (also on the LoadScene event), preferences in PlayerPrefs (a bool is stored as
    /// an int 0 or 1). Init caches the command line: "-name value" caches name with value, a
    /// "-name" that is not followed by a value caches name alone; other arguments are skipped.
    /// </summary>
    public class UnityApplicationSystem : UnityBaseSystem, IApplicationSystem
    {
        private Dictionary<string, string> m_commandLineArgs = new Dictionary<string, string>();

        public bool runInBackground
        {
            get { return Application.runInBackground; }
            set { Application.runInBackground = value; }
        }

        public int targetFrameRate
        {
            get { return Application.targetFrameRate; }
            set { Application.targetFrameRate = value; }
        }

        public int screenWidth => Screen.width;
        public int screenHeight => Screen.height;
        public string dataPath => Application.dataPath;
        public string persistentDataPath => Application.persistentDataPath;
        /// <summary>
        /// Halves as floats so that an odd size keeps the half pixel: a width of 1921 gives 960.5.
        /// </summary>
        public Vector2 screenCenter => new Vector2(Screen.width / 2f, Screen.height / 2f);

        public override void Init()
        {
            base.Init();

            string[] args = CommandLineArgParser.GetCommandLineArgsRaw();
            // Index 0 is never cached. For example, args {app, -port, 7777, -nosound} cache port
            // with "7777" and nosound with no value.
            for (int i = 1; i < args.Length; ++i)
            {
                if (!args[i].StartsWith("-"))
                {
                    continue;
                }
                // TrimStart removes every leading dash, so -x and --x both cache as x.
                string arg = args[i].TrimStart('-');
                if (i + 1 < args.Length && !args[i + 1].StartsWith("-"))
                {
                    // The pre-increment consumes the value so the loop does not read it as the
                    // next argument. A value that starts with a dash, such as -5, is read as its
                    // own flag instead.
                    CacheCommandLineArg(arg, args[++i]);
                }
                else
                {
                    CacheCommandLineArg(arg);
                }
            }

            AddEventListener<LoadSceneEvent>(SimulationEventTypes.LoadScene, OnLoadScene);
        }

        private void OnLoadScene(LoadSceneEvent e)
        {
            LoadScene(e.sceneName);
        }

        public void LoadScene(string sceneName)
        {
            SceneManager.LoadScene(sceneName);
        }

        public void ReloadScene()
        {
            // Loads the active scene again by its name, replacing the current one.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }

        public void SetPreference(string pref, string value) { PlayerPrefs.SetString(pref, value); }
        public void SetPreference(string pref, int value) { PlayerPrefs.SetInt(pref, value); }
        public void SetPreference(string pref, float value) { PlayerPrefs.SetFloat(pref, value); }
        public void SetPreference(string pref, bool value) { PlayerPrefs.SetInt(pref, value ? 1 : 0); }
        public string GetPreferenceString(string pref) { return PlayerPrefs.GetString(pref); }
        public int GetPreferenceInt(string pref) { return PlayerPrefs.GetInt(pref); }
        public float GetPreferenceFloat(string pref) { return PlayerPrefs.GetFloat(pref); }
        /// <summary>
        /// Any nonzero int reads back as true, so an int stored under the same key also reads as a
        /// bool.
        /// </summary>
        public bool GetPreferenceBool(string pref) { return PlayerPrefs.GetInt(pref) != 0; }

        public void CacheCommandLineArg(string arg)
        {
            CacheCommandLineArg(arg, null);
        }

        public void CacheCommandLineArg(string arg, string value)
        {
            // Indexer assignment, so a repeated name replaces the earlier value instead of
            // throwing.
            m_commandLineArgs[arg] = value;
        }

        /// <summary>
        /// An argument that is not cached, or was cached without a value, gives default(T).
        /// </summary>
        public T GetCommandLineArgValue<T>(string arg)
        {
            string value;
            if (!m_commandLineArgs.TryGetValue(arg, out value) || value == null)
            {
                return default(T);
            }
            // With the invariant culture, "0.5" parses with a dot on every locale and "7777"
            // becomes 7777 as an int. A string that cannot be converted throws FormatException.
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public bool IsCommandLineArgCached(string arg)
        {
            // Also true for a flag cached without a value, which GetCommandLineArgValue still
            // reports as default.
            return m_commandLineArgs.ContainsKey(arg);
        }

        public void Quit()
        {
            Application.Quit();
        }
    }
}

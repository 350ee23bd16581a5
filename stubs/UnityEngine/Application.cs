// Stands in for UnityEngine.Application: paths, play state and Quit.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Application state. Quit only raises a flag that the host reads after the frame.
    /// </summary>
    public static class Application
    {
        private static string s_dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
        private static string s_persistentDataPath = Path.Combine(AppContext.BaseDirectory, "persistent");

        public static string dataPath => s_dataPath;
        public static string persistentDataPath => s_persistentDataPath;
        public static string streamingAssetsPath => Path.Combine(s_dataPath, "StreamingAssets");
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit()
        {
            Runtime.s_quit = true;
        }

        /// <summary>
        /// Ignores the exit code, unlike Unity, which exits with it.
        /// </summary>
        public static void Quit(int exitCode)
        {
            Quit();
        }

        /// <summary>
        /// Only logs, unlike Unity, which opens the URL.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL " + url);
        }

        internal static void SetPaths(string dataPath, string persistentDataPath)
        {
            s_dataPath = dataPath;
            s_persistentDataPath = persistentDataPath;
        }
    }
}

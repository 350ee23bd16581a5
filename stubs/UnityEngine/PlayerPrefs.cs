// Stands in for UnityEngine.PlayerPrefs: preferences kept in memory for the life of the process.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Key-value preferences, in memory.
    /// </summary>
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => s_values[key] = value;
        public static void SetFloat(string key, float value) => s_values[key] = value;
        public static void SetString(string key, string value) => s_values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => s_values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0f) => s_values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key, string defaultValue = "") => s_values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => s_values.ContainsKey(key);
        public static void DeleteKey(string key) => s_values.Remove(key);
        public static void DeleteAll() => s_values.Clear();

        /// <summary>
        /// Save does nothing here. Values last only until the process ends, whereas Unity writes
        /// preferences to disk and keeps them across runs.
        /// </summary>
        public static void Save()
        {
        }
    }
}

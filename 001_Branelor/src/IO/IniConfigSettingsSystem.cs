/*
 * Layers two IniParser instances, each loaded from its path in the constructor. Each Get asks
 * Source which layer holds the key and reads it from that layer, so user values override defaults
 * key by key. Nothing reaches disk until Save or CreateDefaultSettings is called.
 */
using System.IO;

namespace Branelor.IO
{
    /// <summary>
    /// Config settings over two INI files: the default settings and the user's settings. A read
    /// takes the user's value when the user file has the key, else the default value; reads
    /// without a category use the keys outside any section. Writes, Save and Load act on the
    /// user's settings; CreateDefaultSettings writes the default settings out.
    /// </summary>
    public class IniConfigSettingsSystem : BaseSystem, IConfigSettingsSystem
    {
        private IniParser m_defaultSettings;
        private IniParser m_userSettings;

        /// <summary>
        /// A missing file at either path leaves that layer empty, so reads fall to the other layer
        /// or to the parser's empty result (null, 0, 0f, false).
        /// </summary>
        public IniConfigSettingsSystem(string defaultConfigPath, string userConfigPath)
        {
            m_defaultSettings = new IniParser(defaultConfigPath);
            m_userSettings = new IniParser(userConfigPath);
        }

        public void CreateDefaultSettings(string location)
        {
            // Writes the defaults as loaded; whether the write succeeded is not reported.
            m_defaultSettings.Save(location);
        }

        public bool Exists(string path)
        {
            // Checks any path on disk; it does not look at either loaded file.
            return File.Exists(path);
        }

        public bool Save(string path)
        {
            return m_userSettings.Save(path);
        }

        public bool Load(string path)
        {
            // Replaces all user settings with the file's contents. A missing file leaves them
            // empty and returns false, and the defaults stay unchanged.
            return m_userSettings.Load(path);
        }

        public string GetString(string key, string category)
        {
            return Source(key, category).GetString(key, category);
        }

        public int GetInt(string key, string category)
        {
            // The typed read parses only the chosen layer, so a user value that does not parse
            // throws instead of falling back to the default.
            return Source(key, category).GetInt(key, category);
        }

        public float GetFloat(string key, string category)
        {
            return Source(key, category).GetFloat(key, category);
        }

        public bool GetBool(string key, string category)
        {
            return Source(key, category).GetBool(key, category);
        }

        public string GetString(string key)
        {
            return Source(key).GetString(key);
        }

        public int GetInt(string key)
        {
            return Source(key).GetInt(key);
        }

        public float GetFloat(string key)
        {
            return Source(key).GetFloat(key);
        }

        public bool GetBool(string key)
        {
            return Source(key).GetBool(key);
        }

        public void SetValue(string key, string value, string category)
        {
            // Changes only the in-memory user settings: later reads see the value at once, but it
            // reaches disk only through Save.
            m_userSettings.SetValue(key, value, category);
        }

        public void SetValue(string key, int value, string category)
        {
            m_userSettings.SetValue(key, value, category);
        }

        public void SetValue(string key, bool value, string category)
        {
            m_userSettings.SetValue(key, value, category);
        }

        public void SetValue(string key, float value, string category)
        {
            m_userSettings.SetValue(key, value, category);
        }

        public void SetValue(string key, string value)
        {
            m_userSettings.SetValue(key, value);
        }

        public void SetValue(string key, int value)
        {
            m_userSettings.SetValue(key, value);
        }

        public void SetValue(string key, bool value)
        {
            m_userSettings.SetValue(key, value);
        }

        public void SetValue(string key, float value)
        {
            m_userSettings.SetValue(key, value);
        }

        private IniParser Source(string key, string category)
        {
            // A key present with an empty value is still non-null, so it hides the default.
            // Example: default [Audio] volume=5 with no volume in the user file gives
            // GetInt("volume", "Audio") = 5.
            return m_userSettings.GetString(key, category) != null ? m_userSettings : m_defaultSettings;
        }

        private IniParser Source(string key)
        {
            return m_userSettings.GetString(key) != null ? m_userSettings : m_defaultSettings;
        }
    }
}

/*
 * Holds the file in memory as an ordered list of section names plus, per section, a list of
 * key/value pairs, so Save writes sections and keys back in the order first seen. Load fills both
 * through GetSection and SetValue. The typed getters all go through GetString(key, category), and
 * the typed setters turn the value into invariant-culture text for the string SetValue.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Branelor.IO
{
    /// <summary>
    /// Reads, changes and writes an INI file: "[Section]" headers and "key=value" lines; lines
    /// starting with ';' or '#' are comments and are not written back. Keys written before the
    /// first header belong to the pseudo-section "NoSection", which reads and writes without a
    /// section name use; GetSections lists only the sections named in the file. A missing key
    /// reads as null (string) or the type's default (0, 0f, false); a stored value that does not
    /// parse as the requested type throws a FormatException. A file that is not there loads as
    /// empty (Load returns false).
    /// </summary>
    public class IniParser : ILoader, ISaver,
        IKeyPrimitiveValueReader, IKeyPrimitiveValueWriter,
        IKeyPrimitiveCategoryValueReader, IKeyPrimitiveCategoryValueWriter
    {
        private const string NoSection = "NoSection";

        // Sections and their keys in file order, for writing back.
        private List<string> m_sections = new List<string>();
        /// <summary>
        /// Lookups inside a section are linear and compare keys case-sensitively; section names are
        /// case-sensitive dictionary keys.
        /// </summary>
        private Dictionary<string, List<KeyValuePair<string, string>>> m_values = new Dictionary<string, List<KeyValuePair<string, string>>>();

        public IniParser(string path)
        {
            // The result of Load is dropped, so a missing file just leaves the parser empty.
            Load(path);
        }

        public bool Load(string path)
        {
            // Clearing first means a reload drops every earlier value, and a failed load leaves
            // nothing behind.
            m_sections.Clear();
            m_values.Clear();
            if (!File.Exists(path))
                return false;

            string section = NoSection;
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                    continue;

                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    // [ Audio ] gives section Audio. The section is registered even with no keys,
                    // so Save writes its header back.
                    section = line.Substring(1, line.Length - 2).Trim();
                    GetSection(section, true);
                    continue;
                }

                // Splits at the first '=', so a=b=c gives key a and value b=c; a line without '='
                // or starting with it is skipped.
                int separator = line.IndexOf('=');
                // Because this goes through SetValue, a repeated key keeps its first position but
                // takes the last value.
                if (separator > 0)
                    SetValue(line.Substring(0, separator).Trim(), line.Substring(separator + 1).Trim(), section);
            }
            return true;
        }

        public bool Save(string path)
        {
            var text = new StringBuilder();
            if (m_values.TryGetValue(NoSection, out var globals))
                AppendKeys(text, globals);

            foreach (string section in m_sections)
            {
                if (section == NoSection)
                    continue;
                // A blank line goes between blocks, but not before the first one.
                if (text.Length > 0)
                    text.AppendLine();
                text.Append('[').Append(section).AppendLine("]");
                AppendKeys(text, m_values[section]);
            }

            // Only IO and access errors become false; the text is fully built before the file is
            // touched.
            try
            {
                File.WriteAllText(path, text.ToString());
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (System.UnauthorizedAccessException)
            {
                return false;
            }
        }

        public string[] GetSections()
        {
            return m_sections.FindAll(s => s != NoSection).ToArray();
        }

        public string[] GetKeys(string section)
        {
            var keys = GetSection(section, false);
            // An unknown section gives an empty array, not null.
            return keys == null ? new string[0] : keys.ConvertAll(kv => kv.Key).ToArray();
        }

        public string GetString(string key)
        {
            return GetString(key, NoSection);
        }

        public int GetInt(string key)
        {
            return GetInt(key, NoSection);
        }

        public float GetFloat(string key)
        {
            return GetFloat(key, NoSection);
        }

        public bool GetBool(string key)
        {
            return GetBool(key, NoSection);
        }

        public string GetString(string key, string category)
        {
            var keys = GetSection(category, false);
            // Null comes from either a missing section or a missing key; with create false,
            // GetSection adds nothing.
            int index = keys == null ? -1 : keys.FindIndex(kv => kv.Key == key);
            return index < 0 ? null : keys[index].Value;
        }

        public int GetInt(string key, string category)
        {
            string value = GetString(key, category);
            // Invariant culture keeps reads independent of the machine's locale. An empty value
            // such as key= throws here instead of reading 0.
            return value == null ? 0 : int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        public float GetFloat(string key, string category)
        {
            string value = GetString(key, category);
            return value == null ? 0f : float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public bool GetBool(string key, string category)
        {
            string value = GetString(key, category);
            // bool.Parse accepts true or false in any letter case; 1 or yes throws.
            return value != null && bool.Parse(value);
        }

        public void SetValue(string key, string value)
        {
            SetValue(key, value, NoSection);
        }

        public void SetValue(string key, int value)
        {
            SetValue(key, value, NoSection);
        }

        public void SetValue(string key, bool value)
        {
            SetValue(key, value, NoSection);
        }

        public void SetValue(string key, float value)
        {
            SetValue(key, value, NoSection);
        }

        public void SetValue(string key, string value, string category)
        {
            var keys = GetSection(category, true);
            int index = keys.FindIndex(kv => kv.Key == key);
            // A new key is appended; an existing one is replaced in place, so its position in the
            // saved file stays the same.
            if (index < 0)
                keys.Add(new KeyValuePair<string, string>(key, value));
            else
                keys[index] = new KeyValuePair<string, string>(key, value);
        }

        public void SetValue(string key, int value, string category)
        {
            SetValue(key, value.ToString(CultureInfo.InvariantCulture), category);
        }

        public void SetValue(string key, bool value, string category)
        {
            // Writes lowercase true and false, which GetBool reads back.
            SetValue(key, value ? "true" : "false", category);
        }

        public void SetValue(string key, float value, string category)
        {
            SetValue(key, value.ToString(CultureInfo.InvariantCulture), category);
        }

        private List<KeyValuePair<string, string>> GetSection(string section, bool create)
        {
            // With create false, a missing section yields null. With create true, the section is
            // added to both m_values and m_sections, keeping lookups and Save order in step.
            if (!m_values.TryGetValue(section, out var keys) && create)
            {
                keys = new List<KeyValuePair<string, string>>();
                m_values.Add(section, keys);
                m_sections.Add(section);
            }
            return keys;
        }

        private static void AppendKeys(StringBuilder text, List<KeyValuePair<string, string>> keys)
        {
            // Each pair is written as key=value with the environment's line ending, without
            // quoting.
            foreach (var kv in keys)
                text.Append(kv.Key).Append('=').AppendLine(kv.Value);
        }
    }
}

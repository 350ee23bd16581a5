/*
 * Each test writes its input files into a private temp folder with Write, reads them through
 * IniParser, CsvImporter or IniConfigSettingsSystem, and checks the parsed values. The save tests
 * then build a new reader on the same path, so they check what was written to disk rather than
 * what is held in memory. xUnit creates one instance per test, so every test gets a fresh folder
 * from the constructor, and Dispose deletes it along with all its files.
 */
using System;
using System.IO;
using Branelor.IO;
using Xunit;

namespace Branelor.Tests.Core
{
    /// <summary>
    /// INI, CSV and config settings read from and written to files in a temp folder.
    /// </summary>
    public class IoTests : IDisposable
    {
        /// <summary>
        /// A new GUID in "N" format (32 hex digits, no dashes) keeps folders from different test
        /// instances apart.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "BranelorIoTests_" + Guid.NewGuid().ToString("N"));

        public IoTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        /// <summary>
        /// Returns the full path, which is what the parser constructors are given.
        /// </summary>
        private string Write(string name, string text)
        {
            string path = Path.Combine(m_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// The sample covers the cases being parsed: global keys before any section header,
        /// comments starting with ";" and with "#", a blank line, spaces around "=" in Section A,
        /// and a Section B holding only a comment.
        /// </summary>
        private string WriteSampleIni()
        {
            return Write("sample.ini",
                "; global keys\nName=Sam\nLimit=42\nIsOn=true\nPercentage=0.75\n\n" +
                "[Section A]\nName = Alex\n[Section B]\n# empty\n");
        }

        [Fact]
        public void Ini_ReadsSectionsGlobalKeysAndTypedValues()
        {
            var ini = new IniParser(WriteSampleIni());

            Assert.Equal(new[] { "Section A", "Section B" }, ini.GetSections());
            Assert.Equal(new[] { "Name", "Limit", "IsOn", "Percentage" }, ini.GetKeys("NoSection"));
            Assert.Equal(new[] { "Name" }, ini.GetKeys("Section A"));
            Assert.Equal("Sam", ini.GetString("Name"));
            Assert.Equal(42, ini.GetInt("Limit"));
            Assert.True(ini.GetBool("IsOn"));
            Assert.Equal(0.75f, ini.GetFloat("Percentage"));
            // "Name = Alex" is read with the spaces around "=" trimmed from both key and value.
            Assert.Equal("Alex", ini.GetString("Name", "Section A"));
        }

        /// <summary>
        /// SetValue replaces an existing global key, adds a key to the existing Section B, and
        /// creates Section C, which comes back after the existing sections when the file is read
        /// again; the global keys keep their order.
        /// </summary>
        [Fact]
        public void Ini_SetValueAndSave_RoundTrips()
        {
            string path = WriteSampleIni();
            var ini = new IniParser(path);
            ini.SetValue("Name", "Sam2");
            ini.SetValue("Limit", 7, "Section B");
            ini.SetValue("Ratio", 1.5f, "Section C");

            Assert.True(ini.Save(path));
            var reread = new IniParser(path);

            Assert.Equal("Sam2", reread.GetString("Name"));
            Assert.Equal("Alex", reread.GetString("Name", "Section A"));
            Assert.Equal(7, reread.GetInt("Limit", "Section B"));
            Assert.Equal(1.5f, reread.GetFloat("Ratio", "Section C"));
            Assert.Equal(new[] { "Section A", "Section B", "Section C" }, reread.GetSections());
            Assert.Equal(new[] { "Name", "Limit", "IsOn", "Percentage" }, reread.GetKeys("NoSection"));
        }

        /// <summary>
        /// A missing key reads as null, 0 or false, a missing section gives no keys, but an
        /// existing value that does not parse, such as "Sam" read as an int, throws
        /// FormatException.
        /// </summary>
        [Fact]
        public void Ini_MissingKeyReadsAsDefault_UnparsableValueThrows()
        {
            var ini = new IniParser(WriteSampleIni());

            Assert.Null(ini.GetString("Missing"));
            Assert.Equal(0, ini.GetInt("Missing"));
            Assert.False(ini.GetBool("Limit", "No Such Section"));
            Assert.Empty(ini.GetKeys("No Such Section"));
            Assert.Throws<FormatException>(() => ini.GetInt("Name"));
        }

        /// <summary>
        /// The quoted "Smith, J" stays one field despite its comma, and the trailing empty CRLF
        /// line adds no row, so Id has exactly two values. GetRow returns the raw strings, while
        /// GetCol converts them, so "3" reads as 3f.
        /// </summary>
        [Fact]
        public void Csv_WithHeaders_GivesTypedColumnAndRow()
        {
            string path = Write("data.csv", "Id,Name,Score\r\n1,\"Smith, J\",2.5\r\n2,Lee,3\r\n\r\n");

            Table table = new CsvImporter().Import(path, true);
            var reader = new TableReaderWriter();

            Assert.Equal(new[] { "Id", "Name", "Score" }, table.headers);
            Assert.Equal(new[] { 1, 2 }, reader.GetCol<int>(table, "Id"));
            Assert.Equal(new[] { 2.5f, 3f }, reader.GetCol<float>(table, "Score"));
            Assert.Equal(new object[] { "1", "Smith, J", "2.5" }, reader.GetRow(table, 0));
        }

        /// <summary>
        /// Version comes from the user file (2 over 1), while Name and the global Theme fall back
        /// to the defaults. Save writes only the user file, so the reloaded settings see "Mine"
        /// while the defaults file still holds "Default".
        /// </summary>
        [Fact]
        public void Config_UserValuesOverrideDefaults()
        {
            string defaults = Write("app_config_default.ini", "Theme=dark\n[General]\nVersion=1\nName=Default\n");
            string user = Write("app_config.ini", "[General]\nVersion=2\n");
            var config = new IniConfigSettingsSystem(defaults, user);

            Assert.Equal(2, config.GetInt("Version", "General"));
            Assert.Equal("Default", config.GetString("Name", "General"));
            Assert.Equal("dark", config.GetString("Theme"));

            config.SetValue("Name", "Mine", "General");
            Assert.True(config.Save(user));
            var reloaded = new IniConfigSettingsSystem(defaults, user);

            Assert.Equal("Mine", reloaded.GetString("Name", "General"));
            Assert.Equal("Default", new IniParser(defaults).GetString("Name", "General"));
        }
    }
}

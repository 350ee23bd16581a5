using Branelor.IO;

namespace Branelor.Examples
{
    /// <summary>
    /// Sample scene that reads, lists, changes and saves an INI file at runtime.
    /// </summary>
    public class ExampleIniParser : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            // The base call must run first because the INI path is built from the application data
            // path.
            base.InitApi();

            //  The indi parser is reading and writing files at runtime, use the file browser in the editor to select
            //  the sample data file
            string iniPath = api.applicationSystem.dataPath + "/../Packages/com.brinezo.ctaapi/BranelorUnity/Runtime/Scenes/Examples/IO/testIniData.ini";

            //  Create the ini parser from path - you can used filled text buffer instead of a path
            IniParser iniParser = new IniParser(iniPath);

            //  You can print all the sections
            string[] sections = iniParser.GetSections();
            // Lists every section name the parser found in the file.
            for (int i = 0; i < sections.Length; i++)
            {
                Logger.Log("Section: " + sections[i]);
            }

            //  Reading is type checked
            Logger.Log(iniParser.GetString("Name"));
            // Typed reads like this one expect the stored value to parse as the requested type.
            Logger.Log(iniParser.GetInt("Limit").ToString());
            Logger.Log(iniParser.GetBool("IsOn").ToString());
            Logger.Log(iniParser.GetFloat("Percentage").ToString());

            //  Read a value that is in a section in the file
            Logger.Log(iniParser.GetString("Name", "Section A"));

            //  For key - value pairs without sections, use the following syntax
            string[] entries = iniParser.GetKeys("NoSection");
            Logger.Log("NoSection Keys");
            for (int i = 0; i < entries.Length; i++)
                Logger.LogFormat("{0}", entries[i]);

            //  For key - value pairs grouped in sections, use the section string
            entries = iniParser.GetKeys("Section A");
            Logger.Log("Section A Keys");
            for (int i = 0; i < entries.Length; i++)
                Logger.Log(entries[i]);

            //  You can also set values
            iniParser.SetValue("Name", "Sam2");

            //  And save to a a file
            iniParser.Save(iniPath);
        }

    }
}

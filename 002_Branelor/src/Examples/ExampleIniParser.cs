/*
 * Reads a test INI file. It lists the sections and reads typed values both with and without a
 * section. It then lists the keys of two sections, changes Name and saves the file.
 */
namespace Branelor.Examples
{
    public class ExampleIniParser : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            // The /../ steps up from the data path so that the Packages folder beside it is
            // reached.
            string filename = api.applicationSystem.dataPath + "/../" + "Packages/com.brinezo.ctaapi/BranelorUnity/Runtime/Scenes/Examples/IO/testIniData.ini";

            IO.IniParser iniParser = new IO.IniParser(filename);

            string[] sections = iniParser.GetSections();
            for (int i = 0; i < sections.Length; i++)
            {
                Logger.Log("Section: " + sections[i]);
            }
            Logger.Log(iniParser.GetString("Name"));
            Logger.Log(iniParser.GetInt("Limit").ToString());
            Logger.Log(iniParser.GetBool("IsOn").ToString());
            Logger.Log(iniParser.GetFloat("Percentage").ToString());

            // The same key is read again, this time from Section A, which can hold a value
            // different from the unsectioned one.
            Logger.Log(iniParser.GetString("Name", "Section A"));

            string[] keys = iniParser.GetKeys("NoSection");
            Logger.Log("NoSection Keys");
            for (int j = 0; j < keys.Length; ++j)
            {
                Logger.LogFormat("{0}", keys[j]);
            }

            keys = iniParser.GetKeys("Section A");
            Logger.Log("Section A Keys");
            for (int j = 0; j < keys.Length; ++j)
            {
                Logger.Log(keys[j]);
            }

            iniParser.SetValue("Name", "Jamie2");

            // Saving to the same filename rewrites the test file that was just read.
            iniParser.Save(filename);
        }
    }
}

/*
 * Logs every raw command line argument, one log line per argument, once the base API has
 * initialized.
 */
namespace Branelor.Examples
{
    public class ExampleCommandLineArgs : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            string[] buildArguments = CommandLineArgParser.GetCommandLineArgsRaw();

            for (int i = 0; i < buildArguments.Length; i++)
            {
                Logger.Log(buildArguments[i]);
            }
        }
    }
}

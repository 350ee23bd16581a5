/*
 * At startup, logs each raw command-line argument on its own line, in the order returned.
 */
using Branelor;

namespace Branelor.Examples {
    public class ExampleCommandLineArgs : UnityApplicationEntryPoint {
        public override void InitApi() {
            base.InitApi();
            foreach(var arg in CommandLineArgParser.GetCommandLineArgsRaw()){
                Logger.Log(arg);
            }
        }
    }
}

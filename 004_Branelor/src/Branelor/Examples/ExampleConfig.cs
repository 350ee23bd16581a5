/*
 * Logs the integer config value "Version" from section "General" after initialization.
 */
using Branelor.IO;

namespace Branelor.Examples
{
    public class ExampleConfig : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();
            Logger.Log(api.configSystem.GetInt("Version", "General").ToString());

        }
    }
}

/*
 * Reads the integer key Version from the General section of the config and logs it.
 */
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

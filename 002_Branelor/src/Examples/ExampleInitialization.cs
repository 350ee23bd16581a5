/*
 * Logs a greeting, then the main camera's aspect ratio, which is its width divided by its height.
 */
namespace Branelor.Examples
{
    public class ExampleInitialization : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();

            Logger.Log("Hello World!");

            Logger.Log(UnityEngine.Camera.main.aspect.ToString());
        }
    }
}

namespace Branelor.Examples
{

    /// <summary>
    /// Demonstrate how to start a simulation with Unity UGUI.  Set to execute
    /// before any other script to ensure the API is initialized.
    /// </summary>
    public class ExampleInitialization : UnityApplicationEntryPoint
    {
        /// <summary>
        /// Minimal sample: the API must be initialized before any log call or system access.
        /// </summary>
        public override void InitApi()
        {
            base.InitApi();
            Logger.Log("Hello World!");
            // Camera.main must exist in the scene, otherwise reading aspect throws.
            Logger.Log(UnityEngine.Camera.main.aspect.ToString());
        }
    }
}

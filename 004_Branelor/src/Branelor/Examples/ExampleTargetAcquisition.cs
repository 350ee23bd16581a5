/*
 * Entry point that only performs the base API initialisation.
 */
namespace Branelor.Examples {
    public class ExampleTargetAcquisition : UnityApplicationEntryPoint {        
        public override void InitApi() {
            base.InitApi();
        }
    }
}

/*
 * Entry point that adds nothing to the base API setup.
 */
using Branelor.UI;
using UnityEngine.EventSystems;

namespace Branelor.Examples {
public class ExampleNonVRController : UnityApplicationEntryPoint {
    public override void InitApi() {
        base.InitApi();
    }
}
}

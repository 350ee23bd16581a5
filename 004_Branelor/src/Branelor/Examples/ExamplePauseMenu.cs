/*
 * Entry point whose InitApi only runs the base setup.
 */
using UnityEngine;
using Branelor.UI;
using Branelor.Events;

namespace Branelor.Examples {
public class ExamplePauseMenu : UnityApplicationEntryPoint {

    public override void InitApi() {
        base.InitApi();
    }
}
}

/*
 * Entry point whose public handlers only log a button press or the edited input-field text.
 * InitApi adds nothing to the base setup.
 */
using Branelor;
using UnityEngine;
using UnityEngine.UI;

namespace Branelor.Examples {
    public class ExampleUI : UnityApplicationEntryPoint {

        public override void InitApi() {
            base.InitApi();
        }

        public void OnButtonPressed() {
            Logger.Log("OnButtonPressed");
        }

        public void OnInputFieldModified(string text) {
            Logger.Log("OnInputFieldModified: " + text);
        }
    }
}

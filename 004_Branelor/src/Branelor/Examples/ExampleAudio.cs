/*
 * Plays the same clip two ways on key presses: key 1 calls the audio system directly, while key 2
 * dispatches a PlaySfx event at the origin for whatever listens to it.
 */
using Branelor.Events;

namespace Branelor.Examples {
    public class ExampleAudio : UnityApplicationEntryPoint {
        public override void InitApi() {
            base.InitApi();
        }

        public override void Update() {
            base.Update();

            if (api.inputSystem.GetKeyDown(KeyCode.Alpha1)) {
                api.audioSystem.Play("boom");
            }

            if (api.inputSystem.GetKeyDown(KeyCode.Alpha2)) {
                api.eventSystem.DispatchEvent(SimulationEventTypes.PlaySfx, new PlaySfxEvent() {
                    name = "boom",
                    position = Vector3.zero
                });
            }
        }
    }
}

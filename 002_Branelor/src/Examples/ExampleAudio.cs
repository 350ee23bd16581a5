/*
 * Plays the "boom" sound two ways. Key 1 calls the audio system directly. Key 2 dispatches a
 * PlaySfxEvent on the Audio event type, leaving playback to whatever listens there.
 */
using UnityEngine;

using Branelor.Events;

namespace Branelor.Examples
{
    public class ExampleAudio : UnityApplicationEntryPoint
    {
        public override void InitApi()
        {
            base.InitApi();
        }
        public override void Update()
        {
            base.Update();
            if (api.inputSystem.GetKeyDown(KeyCode.Alpha1))
            {
                api.audioSystem.Play("boom");
            }

            if (api.inputSystem.GetKeyDown(KeyCode.Alpha2))
            {
                // The event carries the sound name and a world position, here the origin.
                api.eventSystem.DispatchEvent(SimulationEventTypes.Audio, new PlaySfxEvent { name = "boom", position = Vector3.zero });
            }
        }
    }


}

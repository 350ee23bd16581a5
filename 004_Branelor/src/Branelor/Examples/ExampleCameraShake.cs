/*
 * Shakes the main camera through the shared IShakeSystem each time Alpha1 is pressed, using the
 * duration and force range set in the inspector. Shake is public, so other code or UI can trigger
 * the same shake.
 */
using Branelor.Gameplay;
using UnityEngine;

namespace Branelor.Examples
{
    public class ExampleCameraShake : UnityApplicationEntryPoint
    {
        public float duration = 5.0f;
        public float minForce = 0.2f;
        public float maxForce = 0.7f;

        private IShakeSystem shakeSystem;

        public override void InitApi()
        {
            base.InitApi();
            // The shake system is only set here, so Shake must not be called before InitApi.
            shakeSystem = api.systemAccessor.GetSystem<IShakeSystem>();
        }

        public override void Update()
        {
            base.Update();

            // Perform demo camera shake animation on Alpha1
            if (api.inputSystem.GetKeyDown(KeyCode.Alpha1))
            {
                Shake();
            }
        }

        public void Shake()
        {
            shakeSystem.Shake(api.cameraSystem.GetMainCamera(), duration, minForce, maxForce);
        }

    }
}

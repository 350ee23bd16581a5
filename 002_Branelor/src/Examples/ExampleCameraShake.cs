/*
 * Shakes the main camera when key 1 is pressed, using the duration and the force range set in the
 * public fields.
 */
namespace Branelor.Examples
{
    using Branelor.Gameplay;

    public class ExampleCameraShake : UnityApplicationEntryPoint
    {
        public float duration = 5f;
        public float minForce = 0.2f;
        public float maxForce = 0.7f;

        IShakeSystem shakeSystem;

        public override void InitApi()
        {
            base.InitApi();
            
            shakeSystem = api.systemAccessor.GetSystem<IShakeSystem>();
        }

        public override void Update()
        {
            base.Update();
            if(api.inputSystem.GetKeyDown(KeyCode.Alpha1))
            {
                Shake();
            }
        }

        public void Shake()
        {
            // The shake system is fetched in InitApi, so Shake must not be called before InitApi
            // has run.
            shakeSystem.Shake(api.cameraSystem.GetMainCamera(), duration, minForce, maxForce);
        }
    }
}

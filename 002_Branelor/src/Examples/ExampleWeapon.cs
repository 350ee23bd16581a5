/*
 * Logs each FireWeapon event. On each left click, it asks the suppression system how effective a
 * ray through the screen centre is against the entity named Enemy.
 */
namespace Branelor.Examples
{
    using Branelor.Combat;
    using Branelor.Events;

    public class ExampleWeapon : UnityApplicationEntryPoint
    {
        ISuppressionSystem suppressionSystem;
        Entity enemy;

        public override void InitApi()
        {
            base.InitApi();

            api.eventSystem.AddListener<FireWeaponEvent>(SimulationEventTypes.FireWeapon, OnWeaponFired);

            suppressionSystem = api.systemAccessor.GetSystem<ISuppressionSystem>();
            enemy = api.entitySystem.Find("Enemy");
        }

        private void OnWeaponFired(FireWeaponEvent e)
        {
            Logger.Log("OnWeaponFired");
        }


        public override void Update()
        {
            base.Update();

            if (api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                // The ray comes from the camera through the screen centre, not through the mouse
                // position.
                Ray ray = api.cameraSystem.ScreenPointToRay(api.applicationSystem.screenCenter);
                // The out argument is discarded with _.
                float suppression = suppressionSystem.CalculateEffectiveness(enemy, ray, out _);
            }
        }
    }
}

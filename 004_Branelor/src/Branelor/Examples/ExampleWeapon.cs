/*
 * Logs every FireWeapon event it hears and, on each left click, measures suppression effectiveness
 * against the entity named Enemy along a ray through the screen centre.
 */
using Branelor;
using Branelor.Events;
using Branelor.Combat;

namespace Branelor.Examples {
    public class ExampleWeapon : UnityApplicationEntryPoint {

        ISuppressionSystem suppressionSystem;
        Entity enemy;

        public override void InitApi() {
            base.InitApi();
            
            base.api.eventSystem.AddListener<FireWeaponEvent>(SimulationEventTypes.FireWeapon, OnWeaponFired);
            suppressionSystem = base.api.systemAccessor.GetSystem<ISuppressionSystem>();
            // Found once by name, so the Enemy entity has to exist when InitApi runs.
            enemy = base.api.entitySystem.Find("Enemy");
        }

        void OnWeaponFired(FireWeaponEvent e){
            Logger.Log("OnWeaponFired");
        }

        public override void Update() {
            base.Update();
            Ray ray; Vector3 force;
            if(base.api.inputSystem.GetMouseButtonDown(MouseButton.Left)){
                ray = base.api.cameraSystem.ScreenPointToRay(base.api.applicationSystem.screenCenter);
                // CalculateEffectiveness returns the effectiveness and fills force through its out
                // parameter; both values go to the log.
                float effectiveness = suppressionSystem.CalculateEffectiveness(enemy, ray, out force);
                Logger.LogFormat("Suppression effectiveness {0} at {1}", effectiveness, force);
            }
        }
    }
}

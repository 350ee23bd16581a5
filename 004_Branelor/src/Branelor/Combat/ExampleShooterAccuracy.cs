/*
 * On each left click, turns a camera ray into a shot ray through one of two accuracy calculators,
 * raycasts it, and spawns a "Hit" preset where it lands. InitApi creates the no-modification
 * calculator itself but only looks up the random-spread one, so that system has to be registered
 * before InitApi runs. Both shot paths share cameraRay and m_ray and differ only in which
 * calculator they call and in the log prefix.
 */
namespace Branelor.Combat {
    public class ExampleShooterAccuracy : Branelor.UnityApplicationEntryPoint {
        private Branelor.Combat.IAccuracyCalculationSystem m_noModificationAccuracyCalculatorSystem;
        private Branelor.Combat.IAccuracyCalculationSystem m_randomSpreadAccuracyCalculatorSystem;
        private Branelor.Ray m_ray;
        public float score;
        public bool useScreenCenter;
        public bool UseRandomSpreadAccuracyCalculator;
        private Branelor.Ray cameraRay;

        public override void InitApi() {
            base.InitApi();

            m_noModificationAccuracyCalculatorSystem = base.AddInjectAndInitSystem<NoModificationAccuracyCalculatorSystem>(new Branelor.Combat.NoModificationAccuracyCalculatorSystem());
            m_randomSpreadAccuracyCalculatorSystem = base.api.systemAccessor.GetSystem<Branelor.Combat.RandomSpreadAccuracyCalculatorSystem>();
        }

        private void GetRandomSpreadAccuracyCalculatorSystemResults() {
            // useScreenCenter picks a ray through the screen centre instead of one through the
            // current mouse position.
            if (useScreenCenter) {
                cameraRay = base.api.cameraSystem.CenterScreenPointToRay();
            } else {
                cameraRay = base.api.cameraSystem.ScreenPointToRay(base.api.inputSystem.mousePosition);
            }

            // score is handed unchanged to the calculator; how it shapes the ray is decided by
            // that system.
            m_ray = m_randomSpreadAccuracyCalculatorSystem.Calculate(cameraRay, score);
            RaycastHit hit = base.api.physicsSystem.Raycast(m_ray);

            // A miss spawns nothing and logs nothing.
            if (hit.isHit) {
                base.api.entitySystem.CreateFromPreset("Hit", hit.point, Quaternion.identity);
                Branelor.Logger.Log("Mod | Origin - " + m_ray.origin + " Direction - " + m_ray.direction);
            }
        }

        private void GetNoModificationAccuracyCalculatorSystemResults() {
            if (useScreenCenter) {
                cameraRay = base.api.cameraSystem.CenterScreenPointToRay();
            } else {
                cameraRay = base.api.cameraSystem.ScreenPointToRay(base.api.inputSystem.mousePosition);
            }

            m_ray = m_noModificationAccuracyCalculatorSystem.Calculate(cameraRay, score);
            RaycastHit hit = base.api.physicsSystem.Raycast(m_ray);
            if(hit.isHit) {
                base.api.entitySystem.CreateFromPreset("Hit", hit.point, Quaternion.identity);
                Branelor.Logger.Log("No Mod | Origin - " + m_ray.origin + " Direction - " + m_ray.direction);
            }
        }

        public override void Update() {
            base.Update();
            if(base.api.inputSystem.GetMouseButtonDown(Branelor.MouseButton.Left)) {
                // The flag is read on every click, so toggling it at runtime switches calculators
                // from the next shot onward.
                if(UseRandomSpreadAccuracyCalculator) {
                    GetRandomSpreadAccuracyCalculatorSystemResults();
                } else {
                    GetNoModificationAccuracyCalculatorSystemResults();
                }
            }
        }
    }
}

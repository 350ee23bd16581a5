/*
 * On a left click, casts a ray from the camera through either the mouse or the screen centre. It
 * passes that ray and score through one of two accuracy calculators, then raycasts the returned
 * ray. A hit spawns a "Hit" preset at the impact point and logs the ray. The no-modification
 * calculator is created and injected here. The random-spread one is looked up from the system
 * accessor, so it must already be registered. The two result methods differ only in calculator and
 * log prefix.
 */
using UnityEngine;
using Branelor.Combat;

namespace Branelor.Combat
{
    public class ExampleShooterAccuracy : UnityApplicationEntryPoint
    {
        private IAccuracyCalculationSystem m_noModificationAccuracyCalculatorSystem;
        private IAccuracyCalculationSystem m_randomSpreadAccuracyCalculatorSystem;
        private Ray m_ray;
        /// <summary>
        /// Passed unchanged as the second Calculate argument to whichever calculator is active.
        /// </summary>
        public float score;
        public bool useScreenCenter = false;
        public bool UseRandomSpreadAccuracyCalculator = false;
        /// <summary>
        /// Holds the unmodified camera ray for the current click, while m_ray holds the ray the
        /// calculator returned.
        /// </summary>
        private Ray cameraRay;

        public override void InitApi()
        {
            base.InitApi();
            m_noModificationAccuracyCalculatorSystem = AddInjectAndInitSystem<NoModificationAccuracyCalculatorSystem>(new NoModificationAccuracyCalculatorSystem());
            // Looked up by concrete type, so a RandomSpreadAccuracyCalculatorSystem, for example
            // from its bootstrap, must be registered before InitApi runs.
            m_randomSpreadAccuracyCalculatorSystem = api.systemAccessor.GetSystem<RandomSpreadAccuracyCalculatorSystem>();
        }

        private void GetRandomSpreadAccuracyCalculatorSystemResults()
        {
            // The flag is read per click: true aims at the screen centre, false at the current
            // mouse position.
            if(useScreenCenter)
            {
                cameraRay = api.cameraSystem.CenterScreenPointToRay();
            }
            else
            {
                cameraRay = api.cameraSystem.ScreenPointToRay((Vector3)api.inputSystem.mousePosition);
            }

            m_ray = m_randomSpreadAccuracyCalculatorSystem.Calculate(cameraRay, score);

            // The physics raycast uses the calculated ray, not the camera ray, so any spread shows
            // in where the marker lands.
            RaycastHit hitData = api.physicsSystem.Raycast(m_ray);

            // Misses create nothing and log nothing.
            if(hitData.isHit)
            {
                api.entitySystem.CreateFromPreset("Hit", hitData.point, Quaternion.identity);
                Logger.Log(string.Format("Mod | Origin - {0} Direction - {1}", m_ray.origin, m_ray.direction));
            }
        }

        private void GetNoModificationAccuracyCalculatorSystemResults()
        {
            if(useScreenCenter)
            {
                cameraRay = api.cameraSystem.CenterScreenPointToRay();
            }
            else
            {
                cameraRay = api.cameraSystem.ScreenPointToRay((Vector3)api.inputSystem.mousePosition);
            }

            m_ray = m_noModificationAccuracyCalculatorSystem.Calculate(cameraRay, score);

            RaycastHit hitData = api.physicsSystem.Raycast(m_ray);

            if(hitData.isHit)
            {
                api.entitySystem.CreateFromPreset("Hit", hitData.point, Quaternion.identity);
                Logger.Log(string.Format("No Mod | Origin - {0} Direction - {1}", m_ray.origin, m_ray.direction));
            }
        }

        public override void Update()
        {
            base.Update();

            if(api.inputSystem.GetMouseButtonDown(MouseButton.Left))
            {
                // Read at click time, so toggling this in the inspector switches calculators on
                // the next click.
                if(UseRandomSpreadAccuracyCalculator)
                {
                    GetRandomSpreadAccuracyCalculatorSystemResults();
                }
                else
                {
                    GetNoModificationAccuracyCalculatorSystemResults();
                }
            }
        }
    }
}

/*
 * Answers physics queries through Unity's physics engine and turns each Unity hit into a Branelor
 * RayHit whose hitObject is the entity for the struck collider's game object. The bootstrap
 * resolves the camera, input and application systems and passes them to UnityMonoPhysicsSystem's
 * constructor. Overloads without a distance use positive infinity, and those without a mask use
 * defaultLayerMask; each then reaches the three-argument Raycast or RaycastAll. The mouse and
 * screen-centre helpers first turn a screen point into a ray through the camera system, using the
 * input system's mouse position or half the application's screen size.
 */
using System;
using UnityEngine;
using RayHit = Branelor.RaycastHit;

namespace Branelor.Physics
{
    [AddComponentMenu("")]
    public class UnityMonoPhysicsSystemBootstrap : SystemBootstrap<UnityMonoPhysicsSystem>, ISystemBootstrap<IPhysicsSystem>
    {
        /// <summary>
        /// Each link must carry the bootstrap named in its constraint; CreateSystem resolves all
        /// three, in field order, before constructing the system.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<ICameraSystem>))]
        public GameObject cameraSystem;
        [TypeConstraint(typeof(ISystemBootstrap<IInputSystem>))]
        public GameObject inputSystem;
        [TypeConstraint(typeof(ISystemBootstrap<IApplicationSystem>))]
        public GameObject applicationSystem;

        protected override UnityMonoPhysicsSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new UnityMonoPhysicsSystem(cameraSystem.GetComponent<ISystemBootstrap<ICameraSystem>>().GetSystem(systemAccessor, conversionSystem),
                inputSystem.GetComponent<ISystemBootstrap<IInputSystem>>().GetSystem(systemAccessor, conversionSystem),
                applicationSystem.GetComponent<ISystemBootstrap<IApplicationSystem>>().GetSystem(systemAccessor, conversionSystem));
        }

        IPhysicsSystem ISystemBootstrap<IPhysicsSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }


    public class UnityMonoPhysicsSystem : UnityBaseSystem, IPhysicsSystem
    {
        /// <summary>
        /// cameraSystem builds rays for the mouse and screen-centre helpers, inputSystem supplies
        /// the mouse position, and applicationSystem supplies the screen size.
        /// </summary>
        ICameraSystem cameraSystem;
        IInputSystem inputSystem;
        IApplicationSystem applicationSystem;

        /// <summary>
        /// Sets every layer bit except the one NameToLayer returns for Unity's built-in "Ignore
        /// Raycast" layer; with that layer at index 2 the mask is ~4. The name lookup runs again on
        /// every access.
        /// </summary>
        int defaultLayerMask
        {
            get { return ~(1 << UnityEngine.LayerMask.NameToLayer("Ignore Raycast")); }
        }

        public UnityMonoPhysicsSystem(ICameraSystem cameraSystem, IInputSystem inputSystem, IApplicationSystem applicationSystem)
        {
            this.cameraSystem = cameraSystem;
            this.inputSystem = inputSystem;
            this.applicationSystem = applicationSystem;
        }

        public RayHit Raycast(Ray ray)
        {
            return Raycast(ray, float.PositiveInfinity);
        }

        public RayHit Raycast(Ray ray, float distance)
        {
            return Raycast(ray, distance, defaultLayerMask);
        }

        public RayHit Raycast(Ray ray, float distance, int layermask)
        {
            UnityEngine.RaycastHit unityHit;
            // Unity reports whether anything was hit through isHit and fills unityHit; Convert
            // treats a missing collider as a miss.
            bool isHit = UnityEngine.Physics.Raycast(ray.ToUnityRay(), out unityHit, distance, layermask);
            return Convert(isHit, unityHit);
        }

        public RayHit[] RaycastAll(Ray ray, float distance)
        {
            return RaycastAll(ray, distance, defaultLayerMask);
        }

        public RayHit[] RaycastAll(Ray ray)
        {
            return RaycastAll(ray, float.PositiveInfinity, defaultLayerMask);
        }

        public RayHit[] RaycastAll(Ray ray, float distance, int layermask)
        {
            UnityEngine.RaycastHit[] unityHits = UnityEngine.Physics.RaycastAll(ray.ToUnityRay(), distance, layermask);
            RayHit[] hits = new RayHit[unityHits.Length];

            // Sorts in place by ascending distance before conversion, so hits[0] is the nearest;
            // hits at 5 and 2 units come back as [2, 5]. If nothing is hit, the result is an empty
            // array.
            Array.Sort(unityHits, (UnityEngine.RaycastHit a, UnityEngine.RaycastHit b) => a.distance.CompareTo(b.distance));

            for (int i = 0; i < unityHits.Length; ++i)
            {
                // Every element of RaycastAll is a hit, so isHit is passed as true; Convert still
                // yields a miss for a null collider.
                hits[i] = Convert(true, unityHits[i]);
            }
            return hits;
        }

        // Convinient raycasts per call
        public RayHit[] RaycastAllFromMousePosition(float distance)
        {
            return RaycastAllFromMousePosition(distance, defaultLayerMask);
        }

        /// <summary>
        /// Reads the mouse position at call time and casts through the camera system's one-argument
        /// ScreenPointToRay.
        /// </summary>
        public RayHit[] RaycastAllFromMousePosition(float distance, int layermask)
        {
            return RaycastAll(cameraSystem.ScreenPointToRay(inputSystem.mousePosition), distance, layermask);
        }

        public RayHit[] RaycastAllFromMousePosition()
        {
            return RaycastAllFromMousePosition(float.PositiveInfinity, defaultLayerMask);
        }

        public RayHit[] RaycastAllFromScreenCenter(float distance)
        {
            return RaycastAllFromScreenCenter(distance, defaultLayerMask);
        }

        public RayHit[] RaycastAllFromScreenCenter(float distance, int layermask)
        {
            // The ray starts at half the application's screen width and height, for example (960,
            // 540) on a 1920 by 1080 screen.
            return RaycastAll(cameraSystem.ScreenPointToRay(new Vector2(applicationSystem.screenWidth / 2, applicationSystem.screenHeight / 2)), distance, layermask);
        }

        public RayHit[] RaycastAllFromScreenCenter()
        {
            return RaycastAllFromScreenCenter(float.PositiveInfinity, defaultLayerMask);
        }

        public RayHit RaycastFromMousePosition(float distance)
        {
            return RaycastFromMousePosition(distance, defaultLayerMask);
        }

        public RayHit RaycastFromMousePosition(float distance, int layermask)
        {
            return Raycast(cameraSystem.ScreenPointToRay(inputSystem.mousePosition), distance, layermask);
        }

        public RayHit RaycastFromMousePosition()
        {
            return RaycastFromMousePosition(float.PositiveInfinity, defaultLayerMask);
        }

        public RayHit RaycastFromScreenCenter(float distance)
        {
            return RaycastFromScreenCenter(distance, defaultLayerMask);
        }

        public RayHit RaycastFromScreenCenter(float distance, int layermask)
        {
            // Unlike the RaycastAll screen-centre helper, this passes the main camera entity
            // explicitly into the overload that takes a camera.
            return RaycastFromScreenCenter(distance, layermask, cameraSystem.GetMainCamera());
        }

        public RayHit RaycastFromScreenCenter(float distance, Entity camera)
        {
            return RaycastFromScreenCenter(distance, defaultLayerMask, camera);
        }

        /// <summary>
        /// The camera entity chooses which camera builds the ray, while the centre point still
        /// comes from the application system's screen size.
        /// </summary>
        public RayHit RaycastFromScreenCenter(float distance, int layermask, Entity camera)
        {
            return Raycast(cameraSystem.ScreenPointToRay(camera, new Vector2(applicationSystem.screenWidth / 2, applicationSystem.screenHeight / 2)), distance, layermask);
        }

        public RayHit RaycastFromScreenCenter()
        {
            return RaycastFromScreenCenter(float.PositiveInfinity, defaultLayerMask);
        }

        public bool CheckSphere(Vector3 position, float radius, int layermask, bool includeTriggers)
        {
            // Maps includeTriggers to Collide or Ignore, so this query never falls back to Unity's
            // global trigger setting.
            UnityEngine.QueryTriggerInteraction triggerInteraction = includeTriggers ? UnityEngine.QueryTriggerInteraction.Collide : UnityEngine.QueryTriggerInteraction.Ignore;
            return UnityEngine.Physics.CheckSphere(position.ToUnityVector3(), radius, layermask, triggerInteraction);
        }

        public RayHit SphereCast(Ray ray, float radius, float distance, int layermask)
        {
            UnityEngine.RaycastHit unityHit;
            // Sweeps a sphere of the given radius along the ray; the hit is shaped by the same
            // Convert used for Raycast.
            bool isHit = UnityEngine.Physics.SphereCast(ray.ToUnityRay(), radius, out unityHit, distance, layermask);
            return Convert(isHit, unityHit);
        }

        /// <summary>
        /// A null collider stands for a miss, and the result then has isHit false with every other
        /// field at its default. Otherwise the point, distance, normal and barycentric coordinate
        /// are converted, and hitObject is looked up from the collider's game object instance ID
        /// through gameObjectSystem.
        /// </summary>
        private RayHit Convert(bool isHit, UnityEngine.RaycastHit uhit)
        {
            if (uhit.collider == null)
            {
                return new RayHit { isHit = false };
            }

            RayHit hit = new RayHit
            {
                isHit = isHit,
                point = uhit.point.ToVector3(),
                distance = uhit.distance,
                normal = uhit.normal.ToVector3(),
                barycentricCoordinate = uhit.barycentricCoordinate.ToVector3(),
                hitObject = gameObjectSystem.ConvertToEntity(uhit.collider.gameObject.GetInstanceID())
            };
            return hit;
        }
    }
}

/*
 * Wraps Unity cameras behind ICameraSystem and addresses each camera by entity. Init records the
 * entity for Unity's main camera and listens for entity creation, so entities created with
 * PlayerCamera get a Unity Camera component and may be activated at once. Calls that take no
 * camera use the stored main camera, which SetMainCamera replaces. Visibility is tested either by
 * projecting a point to screen space against the application's screen size, or by testing a box
 * against frustum planes from CreateFrustum.
 */
using UnityEngine;
using Branelor.Math;

namespace Branelor
{
    public class UnityMonoCameraSystem : UnityBaseSystem, ICameraSystem
    {
        /// <summary>
        /// Stays Entity.Null until Init finds a main camera or SetMainCamera is called; the
        /// overloads without a camera argument pass it on unchecked.
        /// </summary>
        private Entity m_mainCamera = Entity.Null;
        private ITransformSystem transformSystem;
        private IApplicationSystem applicationSystem;

        public UnityMonoCameraSystem(ITransformSystem transformSystem, IApplicationSystem applicationSystem)
        {
            this.transformSystem = transformSystem;
            this.applicationSystem = applicationSystem;
        }

        /// <summary>
        /// Must run before the camera-less queries, because it sets the main camera; if the scene
        /// has no main camera, only a warning is logged.
        /// </summary>
        public override void Init()
        {
            base.Init();

            if (UnityEngine.Camera.main != null)
            {
                m_mainCamera = gameObjectSystem.ConvertToEntity(UnityEngine.Camera.main.gameObject.GetInstanceID());
            }
            else
            {
                Logger.LogWarning("There is no main camera in the scene");
            }

            AddEventListener<Events.EntityCreatedEvent>(Events.SimulationEventTypes.EntityCreated, OnEntityCreated);
        }

        private void OnEntityCreated(Events.EntityCreatedEvent e)
        {
            // Only PlayerCamera entities are handled; a Unity Camera is added if absent, so
            // GetCamera and the activation loop can find one.
            if(ecs.HasComponent<PlayerCamera>(e.entity))
            {
                PlayerCamera playerCamera = ecs.GetComponent<PlayerCamera>(e.entity);
                if(!compSystem.HasComponent<UnityEngine.Camera>(e.entity))
                {
                    compSystem.AddComponent<UnityEngine.Camera>(e.entity);
                }

                if(playerCamera.activateOnCreation)
                {
                    ActivateCamera(e.entity, true);
                }
            }
        }
        /// <summary>
        /// Enables the target's game object. When deactivateAllOtherCameras is set, every entity
        /// with a Unity Camera is then set active only if it equals the target; activating B among
        /// A, B and C leaves only B on. The stored main camera is not changed.
        /// </summary>
        public void ActivateCamera(Entity camera, bool deactivateAllOtherCameras)
        {
            gameObjectSystem.GetGameObject(camera).SetActive(true);
            if(deactivateAllOtherCameras)
            {
                Pair<Entity, UnityEngine.Camera>[] entityCameraPairs = compSystem.GetEntityComponentPairs<UnityEngine.Camera>();
                foreach(Pair<Entity, UnityEngine.Camera> pair in entityCameraPairs)
                {
                    gameObjectSystem.SetActive(pair.first, pair.first == camera);
                }
            }
        }
        public Entity GetMainCamera()
        {
            return m_mainCamera;
        }

        public Ray CenterScreenPointToRay()
        {
            return ScreenPointToRay(new Vector3(applicationSystem.screenCenter));
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ScreenPointToRay(m_mainCamera, position);
        }

        public Ray ScreenPointToRay(Entity camera, Vector3 position)
        {
            return compSystem.GetComponent<UnityEngine.Camera>(camera, false).ScreenPointToRay(position.ToUnityVector3()).ToRay();
        }

        public void SetActive(Entity camera, bool activate)
        { 
            gameObjectSystem.GetGameObject(camera).SetActive(activate);
        }

        public void SetMainCamera(Entity camera)
        {
            m_mainCamera = camera;
        }

        public void SetFieldOfView(float fov)
        {
            SetFieldOfView(GetMainCamera(), fov);
        }

        public void SetFieldOfView(Entity camera, float fov)
        {
            GetCamera(camera).fieldOfView = fov;
        }

        public float GetFieldOfView()
        {
            return GetFieldOfView(GetMainCamera());
        }

        public float GetFieldOfView(Entity camera)
        {
            return GetCamera(camera).fieldOfView;
        }

        public float GetFarClipPlane(Entity camera)
        {
            return GetCamera(camera).farClipPlane;
        }

        /// <summary>
        /// Shared lookup used by the field-of-view, clip-plane, projection and frustum helpers.
        /// </summary>
        private UnityEngine.Camera GetCamera(Entity camera)
        {
            return compSystem.GetComponent<UnityEngine.Camera>(camera);
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return WorldToScreenPoint(GetMainCamera(), position);
        }

        public Vector3 WorldToScreenPoint(Entity camera, Vector3 position)
        {
            return GetCamera(camera).WorldToScreenPoint(position.ToUnityVector3()).ToVector3();
        }

        public bool IsInView(Vector3 position)
        {
            return IsInView(GetMainCamera(), position);
        }

        /// <summary>
        /// z &gt;= 0 keeps points in front of the camera, and x and y must lie inside the screen,
        /// edges included. On a 1920 by 1080 screen, (2000, 500, 10) fails on x and (960, 540, -3)
        /// fails on z. Only the point itself is tested, not any extent.
        /// </summary>
        public bool IsInView(Entity camera, Vector3 position)
        {
            Vector3 screenPoint = WorldToScreenPoint(camera, position);
            bool onScreen = screenPoint.z >= 0 && screenPoint.x >= 0 && screenPoint.x <= applicationSystem.screenWidth && screenPoint.y >= 0 && screenPoint.y <= applicationSystem.screenHeight;

            return onScreen;
        }

        public bool IsInView(Plane[] frustumPlanes, Vector3 position)
        {
            return IsInView(frustumPlanes, position, 0.0f);
        }

        public bool IsInView(Plane[] frustumPlanes, Vector3 position, float radius)
        {
            return IsInView(frustumPlanes, position, new Vector3(radius, radius, radius));
        }

        /// <summary>
        /// size is the box's full size, so (4, 4, 4) spans 2 units on either side of position, and
        /// a zero size tests the point alone.
        /// </summary>
        public bool IsInView(Plane[] frustumPlanes, Vector3 position, Vector3 size)
        {
            UnityEngine.Bounds bound = new UnityEngine.Bounds();
            bound.center = position.ToUnityVector3();
            bound.size = size.ToUnityVector3();

            UnityEngine.Plane[] controlledFrustumPlanes = new UnityEngine.Plane[frustumPlanes.Length];
            // Converts the planes one by one into a new array of the same length, so callers may
            // pass any set of planes.
            for(int i = 0; i < controlledFrustumPlanes.Length; ++i)
            {
                controlledFrustumPlanes[i] = frustumPlanes[i].ToUnityPlane();
            }

            return UnityEngine.GeometryUtility.TestPlanesAABB(controlledFrustumPlanes, bound);
        }

        public Plane[] CreateFrustum(Entity camera)
        {
            UnityEngine.Camera unityCamera = GetCamera(camera);
            // Takes the pose from the Unity camera's own transform, not from the transform system.
            return CreateFrustum(unityCamera.fieldOfView, unityCamera.aspect, unityCamera.nearClipPlane, unityCamera.farClipPlane, unityCamera.transform.position.ToVector3(), unityCamera.transform.rotation.ToQuaternion());
        }

        public Plane[] CreateFrustum(float fov, float aspect, float near, float far, Entity viewTransform)
        {
            // Reads the pose from the transform system for any entity, so a frustum can be built
            // without a Unity Camera.
            Pair<Vector3, Quaternion> pair = transformSystem.GetPositionAndRotation(viewTransform);
            return CreateFrustum(fov, aspect, near, far, pair.first, pair.second);
        }

        public Plane[] CreateFrustum(float fov, float aspect, float near, float far, Vector3 position, Quaternion rotation)
        {
            // Inverting the pose matrix with unit scale gives the world-to-view transform;
            // negating the third row flips z, so the view looks down negative z, the convention
            // Matrix4x4.Perspective expects.
            UnityEngine.Matrix4x4 viewMatrix = UnityEngine.Matrix4x4.Inverse(UnityEngine.Matrix4x4.TRS(position.ToUnityVector3(), rotation.ToUnityQuaternion(), Vector3.one.ToUnityVector3()));
            viewMatrix.m20 = viewMatrix.m20 * -1.0f;
            viewMatrix.m21 = viewMatrix.m21 * -1.0f;
            viewMatrix.m22 = viewMatrix.m22 * -1.0f;
            viewMatrix.m23 = viewMatrix.m23 * -1.0f;
            // Multiplying projection by view gives the clip matrix from which Unity extracts six
            // planes; fov is in degrees, as Perspective takes it.
            UnityEngine.Plane[] unityFrustumPlanes = UnityEngine.GeometryUtility.CalculateFrustumPlanes(UnityEngine.Matrix4x4.Perspective(fov, aspect, near, far) * viewMatrix);


            Plane[] frustumPlanes = new Plane[unityFrustumPlanes.Length];
            for(int i = 0; i < unityFrustumPlanes.Length; ++i)
            {
                frustumPlanes[i] = unityFrustumPlanes[i].ToPlane();
            }

            return frustumPlanes;
        }
    }

}

using System.Collections.Generic;
using Branelor.Events;
using Branelor.Gameplay;
using Branelor.Rendering;

namespace Branelor.UI
{
    /// <summary>
    /// Draws each unit's field of view as a fan mesh, updated every frame so its edges stop at
    /// obstacles.
    /// </summary>
    public class FieldOfViewMeshDisplaySystem
        : UnityBaseSystem, IMeshCreationSystem, IFieldOfViewDisplaySystem
    {
        private const string FieldOfViewEntityName = "FieldOfView";

        private IEntitySystem entitySystem;
        private string m_fieldOfViewMaterialName = "FieldOfView";
        /// <summary>
        /// Maps a unit entity to its child mesh entity; each unit may have only one.
        /// </summary>
        private Dictionary<Entity, Entity> m_entityToFovMap = new Dictionary<Entity, Entity>();

        public FieldOfViewMeshDisplaySystem(IEntitySystem entitySystem)
                : base()
        {
            this.entitySystem = entitySystem;
        }

        public override void Init()
        {
            base.Init();
            api.eventSystem.AddListener<EntityCreatedEvent>(SimulationEventTypes.EntityCreated, OnEntityCreated);
            api.eventSystem.AddListener<EntityDestroyedEvent>(SimulationEventTypes.EntityDestroyed, OnEntityDestroyed);
        }

        /// <summary>
        /// Only entities created with a FieldOfView component get a mesh.
        /// </summary>
        void OnEntityCreated(EntityCreatedEvent e)
        {
            if (ecs.HasComponent<FieldOfView>(e.entity))
            {
                FieldOfView fov = ecs.GetComponent<FieldOfView>(e.entity);
                CreateFov(e.entity, fov.angle, fov.distance, fov.fidelity);
            }
        }

        /// <summary>
        /// A destroyed unit's mesh is no longer updated.
        /// </summary>
        void OnEntityDestroyed(EntityDestroyedEvent e)
        {
            m_entityToFovMap.Remove(e.entity);
        }

        public override void Shutdown()
        {
            base.Shutdown();
            m_entityToFovMap.Clear();
        }

        public void SetDisplayMaterial(string materialName)
        {
            m_fieldOfViewMaterialName = materialName;
        }

        /// <summary>
        /// Builds an entity with a renderer, the current material and an empty mesh;
        /// SetDisplayMaterial affects only meshes created after it.
        /// </summary>
        public Entity CreateMesh()
        {
            Entity entity = entitySystem.Create(FieldOfViewEntityName);
            UnityEngine.MeshRenderer meshRenderer = compSystem.AddComponent<UnityEngine.MeshRenderer>(entity);
            api.systemAccessor.GetSystem<IMaterialSystem>().SetMaterial(entity, m_fieldOfViewMaterialName);

            UnityEngine.MeshFilter meshFilter = compSystem.AddComponent<UnityEngine.MeshFilter>(entity);
            UnityEngine.Mesh mesh = new UnityEngine.Mesh();
            meshFilter.mesh = mesh;
            // Marked dynamic because the vertices are rewritten every frame.
            mesh.MarkDynamic();

            return entity;
        }

        public void CreateFov(Entity entity, float fov, float distance, int fidelity = 5)
        {
            Entity displayEntity = CreateMesh();
            api.transformSystem.SetParent(displayEntity, entity);
            api.transformSystem.SetLocalPosition(displayEntity, Vector3.zero);
            UpdateMesh(entity, displayEntity);

            // Add throws on a second CreateFov for the same entity, and the child mesh created
            // above would then be left unmapped.
            m_entityToFovMap.Add(entity, displayEntity);
        }

        /// <summary>
        /// Entities without a field of view are ignored.
        /// </summary>
        public void Show(Entity entity, bool show)
        {
            if (m_entityToFovMap.ContainsKey(entity))
            {
                entitySystem.SetActive(m_entityToFovMap[entity], show);
            }
        }

        private void UpdateMesh(Entity fovDataEntity, Entity meshEntity)
        {
            FieldOfView fovData = ecs.GetComponent<FieldOfView>(fovDataEntity);
            UnityEngine.MeshFilter meshFilter = compSystem.GetComponent<UnityEngine.MeshFilter>(meshEntity);
            UnityEngine.Mesh mesh = meshFilter.mesh;

            int vertexCount = fovData.fidelity + 1 + 1; // 1 for point of origin, + 1 for closing the fov.
            // Arrays already on the mesh are reused, so changing fidelity after creation does not
            // resize them.
            UnityEngine.Vector3[] verts = mesh.vertices != null && mesh.vertices.Length > 0 ? mesh.vertices : new UnityEngine.Vector3[vertexCount];
            UnityEngine.Vector2[] uvs = mesh.uv != null && mesh.uv.Length > 0 ? mesh.uv : new UnityEngine.Vector2[verts.Length];
            int[] tris = mesh.triangles != null && mesh.triangles.Length > 0 ? mesh.triangles : new int[fovData.fidelity * 3];
            UnityEngine.Transform unityTransform = compSystem.GetComponent<UnityEngine.Transform>(meshEntity);

            Vector3 origin = Vector3.zero;

            // Each panel will represent a triangle: Slice SweepAngle into # of triangles desired.
            float startTheta = fovData.angle / 2.0f;
            // Example: angle 90 and fidelity 5 give an 18 degree step, starting 45 degrees to one
            // side of forward.
            float thetaStep = fovData.angle / fovData.fidelity;

            // Start with origin point.
            verts[0] = origin.ToUnityVector3();

            // Create points around circumference at desired distance.
            int current = 1;
            int tri = 0;
            // Runs fidelity + 1 times because N triangles need N + 1 edge points; the first point
            // only starts the first triangle.
            for (int vert = 0; vert <= fovData.fidelity; vert++)
            {
                Quaternion rot = Quaternion.AngleAxis(startTheta, -Vector3.up);
                Vector3 dirPoint = rot * Vector3.forward;
                Vector3 target = origin + dirPoint * fovData.distance;
                // Rays are cast in world space from the mesh origin along the rotated direction so
                // rotation of the parent is respected.
                Vector3 rayOrigin = unityTransform.TransformPoint(UnityEngine.Vector3.zero).ToVector3();
                Vector3 rayDirection = unityTransform.TransformDirection(dirPoint.ToUnityVector3()).ToVector3();
                RaycastHit hit = api.physicsSystem.Raycast(new Ray(rayOrigin, rayDirection), fovData.distance);
                if (hit.isHit)
                {
                    // A hit shortens the edge point to the obstacle, converted back into the
                    // mesh's local space.
                    target = unityTransform.InverseTransformPoint(hit.point.ToUnityVector3()).ToVector3();
                }

                verts[current] = target.ToUnityVector3();

                if (vert > 0)
                {
                    // Each triangle fans out from the origin at index 0 through the previous and
                    // current edge points.
                    tris[tri + 0] = 0;
                    tris[tri + 1] = current - 1;
                    tris[tri + 2] = current;
                    tri += 3;
                }
                current++;
                startTheta -= thetaStep;
            }

            // Modify mesh
            mesh.vertices = verts;
            mesh.uv = uvs;
            mesh.triangles = tris;
            mesh.RecalculateBounds();

            // Apply mesh to mesh filter
            meshFilter.mesh = mesh;
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            foreach (KeyValuePair<Entity, Entity> kvp in m_entityToFovMap)
            {
                UpdateMesh(kvp.Key, kvp.Value);
            }
        }
    }
}

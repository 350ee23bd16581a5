/*
 * Estimates line of sight from a viewer to an entity or to a sphere around a point. Both queries
 * resolve the viewer, build its view frustum and ray length, and return zero visibility when the
 * target lies outside that frustum. Otherwise they cast physics rays toward samples chosen by the
 * requested fidelity level. Visibility is the fraction of rays that count, and IsVisible is true
 * once any ray counts. The two jagged tables hold the per-fidelity samples and are indexed by the
 * clamped fidelity value.
 */
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using Grpc.Core;

using Branelor.Combat;
using Branelor.Physics;
using Branelor.Rendering;
using Branelor.Terrain;
using Branelor.Scenario;

using Branelor.Math;

using GlobalCoordinateSystem = Branelor.Math.GlobalCoordinateSystem;

namespace Branelor.Lorvafen.Protobuf
{
    public class MathProtoService : MathService.MathServiceBase, IBaseLorvafenService
    {
        /// <summary>
        /// Used for both components of the diagonal directions, giving vectors of length about 1
        /// (0.7071² × 2 ≈ 0.99998) at 45 degrees in the XY plane.
        /// </summary>
        private const float Diagonal = 0.7071f; // Approximation of sqrt(2) / 2

        private IApi api;


        /// <summary>
        /// Reference points sampled by IsVisibleEntity, one row per fidelity level: row 0 has 3
        /// points, row 1 adds both hands for 5, and row 2 adds both feet for 7. Each row extends
        /// the one before, so raising fidelity only adds samples.
        /// </summary>
        private readonly ReferencePointType[][] m_fideltyReferencePoints = new ReferencePointType[][]
        {
            new ReferencePointType[]
            {
                ReferencePointType.Chest,
                ReferencePointType.Head,
                ReferencePointType.Pivot
            },
            new ReferencePointType[]
            {
                ReferencePointType.Chest,
                ReferencePointType.Head,
                ReferencePointType.Pivot,
                ReferencePointType.Left_Hand,
                ReferencePointType.Right_Hand,
            },
            new ReferencePointType[]
            {
                ReferencePointType.Chest,
                ReferencePointType.Head,
                ReferencePointType.Pivot,
                ReferencePointType.Left_Hand,
                ReferencePointType.Right_Hand,
                ReferencePointType.Left_Foot,
                ReferencePointType.Right_Foot
            }
        };

        /// <summary>
        /// Offsets sampled by IsVisiblePoint, one row per fidelity level with 3, 5 and 9 entries,
        /// each row extending the previous one. Every entry lies in the XY plane and has length 0
        /// or about 1, so after scaling by 95% of the radius every sample stays inside the sphere.
        /// </summary>
        private readonly Branelor.Vector3[][] m_fidelityDirections = new Branelor.Vector3[][]
        {
            new Branelor.Vector3[]
            {
                Branelor.Vector3.zero,            // Center
                Branelor.Vector3.up,              // Up
                Branelor.Vector3.down,            // Down
            },
            new Branelor.Vector3[]
            {
                Branelor.Vector3.zero,            // Center
                Branelor.Vector3.up,              // Up
                Branelor.Vector3.down,            // Down
                Branelor.Vector3.left,            // Left
                Branelor.Vector3.right,           // Right
            },
            new Branelor.Vector3[]
            {
                Branelor.Vector3.zero,            // Center
                Branelor.Vector3.up,              // Up
                Branelor.Vector3.down,            // Down
                Branelor.Vector3.left,            // Left
                Branelor.Vector3.right,           // Right
                new Branelor.Vector3(Diagonal,  Diagonal, 0f),
                new Branelor.Vector3(Diagonal, -Diagonal, 0f),
                new Branelor.Vector3(-Diagonal,  Diagonal, 0f),
                new Branelor.Vector3(-Diagonal, -Diagonal, 0f),
            },
        };
        

        public MathProtoService(IApi api)
        {
            this.api = api;
        }

        /// <summary>
        /// Resolves the viewer and produces the frustum and ray length for visibility tests. With a
        /// Camera reference point anywhere in the viewer's hierarchy, both come from that camera
        /// and its far clip plane. Otherwise a frustum is built at the viewer from fixed values,
        /// the screen aspect ratio and the default distance. Returns false, with frustum null and
        /// viewDistance 1000, when the viewer ID does not resolve.
        /// </summary>
        private bool InitVisibilityData(int viewerSimID, out Branelor.Entity viewer, out Plane[] frustum, out float viewDistance)
        {
            viewer       = Branelor.Entity.Null;
            frustum      = null;
            // Default reach, used for the fallback frustum and as the ray length when no camera
            // supplies a far clip plane.
            viewDistance = 1000.0f;

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            viewer = ProtobufUtils.GetEntity(viewerSimID, simulationIDSystem);
            if (viewer == Branelor.Entity.Null) { return false; }

            IReferencePointSystem referencePointSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
            if (referencePointSystem != null && referencePointSystem.HasReferencePointInHierarchy(viewer, ReferencePointType.Camera))
            {
                Branelor.Entity requestedCamera = referencePointSystem.GetReferencePointInHierarchy(viewer, ReferencePointType.Camera);
                frustum = api.cameraSystem.CreateFrustum(requestedCamera);

                viewDistance = api.cameraSystem.GetFarClipPlane(requestedCamera);
            }
            else
            {
                // Screen width divided by height, e.g. a 1920 by 1080 screen gives about 1.78.
                float aspect = (float)api.applicationSystem.screenWidth / (float)api.applicationSystem.screenHeight;
                frustum = api.cameraSystem.CreateFrustum(60.0f, aspect, 0.3f, viewDistance, viewer);
            }

            return true;
        }        
        
        /// <summary>
        /// Estimates the share of the target entity the viewer can see. After a frustum test on the
        /// target's position and rigid-body size, one ray is cast from the viewer's position toward
        /// each reference point of the chosen fidelity row, reaching as far as viewDistance.
        /// </summary>
        public override Task<IsVisibleEntityResponse> IsVisibleEntity(IsVisibleEntityRequest request, ServerCallContext context)
        {
            IsVisibleEntityResponse response = new IsVisibleEntityResponse();
            Branelor.Entity viewer;
            Plane[] frustum;
            float viewDistance;

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            Branelor.Entity target = ProtobufUtils.GetEntity(request.Target, simulationIDSystem);
            if (target == Branelor.Entity.Null) { return Task.FromResult(response); }

            InitVisibilityData(request.Viewer, out viewer, out frustum, out viewDistance);
            Branelor.Vector3 viewerPosition = api.transformSystem.GetPosition(viewer);

            Branelor.Vector3 targetPosition = api.transformSystem.GetPosition(target);

            IReferencePointSystem referencePointSystem = api.systemAccessor.GetSystem<IReferencePointSystem>();
            if (referencePointSystem != null && referencePointSystem.HasReferencePointInHierarchy(viewer, ReferencePointType.Camera))
            {
                Branelor.Entity requestedCamera = referencePointSystem.GetReferencePointInHierarchy(viewer, ReferencePointType.Camera);
                frustum = api.cameraSystem.CreateFrustum(requestedCamera);

                viewDistance = api.cameraSystem.GetFarClipPlane(requestedCamera);
            }
            else
            {
                float aspect = (float)api.applicationSystem.screenWidth / (float)api.applicationSystem.screenHeight;
                frustum = api.cameraSystem.CreateFrustum(60.0f, aspect, 0.3f, viewDistance, viewer);
            }

            Branelor.Vector3 targetSize = api.rigidBodySystem.GetSize(target);
            // When IsInView rejects the target's position and size, no rays are cast and the
            // default zero visibility is returned.
            if (!api.cameraSystem.IsInView(frustum, targetPosition, targetSize))
            {
                return Task.FromResult(response);
            }
            
            // Fidelity is clamped into the table's range: with 3 rows, a request of 5 uses row 2
            // and a negative value uses row 0.
            int fidelityIndex = MathDefines.Clamp((int)request.Fidelity, 0, m_fideltyReferencePoints.Length - 1);

            // Grab refernece points for requested LOS terrain fidelity
            ReferencePointType[] refPoints = m_fideltyReferencePoints[fidelityIndex];

            Ray    ray = default(Ray);
            int hits = 0;
            for (int i = 0; i < refPoints.Length; i++)
            {
                Branelor.Vector3 hitPoint = Branelor.Vector3.zero;
                if (referencePointSystem != null && referencePointSystem.HasReferencePointInHierarchy(target, refPoints[i]))
                {
                    hitPoint = referencePointSystem.GetReferencePositionInHierarchy(target, refPoints[i]);
                }
                ray.direction = hitPoint - viewerPosition;
                ray.origin    = viewerPosition;

                RaycastHit hit = api.physicsSystem.Raycast(ray, viewDistance);
                // A hit also counts when IsChildOf(target, hitObject) holds, so a struck object
                // related to the target in the transform hierarchy is not treated as blocking.
                if (hit.isHit && (hit.hitObject == target || api.transformSystem.IsChildOf(target, hit.hitObject)))
                {
                    hits++;
                }
            }

            // Share of rays that reached the target; e.g. at fidelity 1, 2 hits out of 5 rays
            // gives 0.4 and IsVisible true.
            response.Visibility = (float)hits / (float)refPoints.Length;
            response.IsVisible  = response.Visibility > 0.0f;

            return Task.FromResult(response);
        }

        /// <summary>
        /// Estimates how much of a sphere of request.Radius around a point the viewer can see. It
        /// casts a ray toward each sample offset of the chosen fidelity row and counts rays whose
        /// chosen stopping point falls inside the sphere.
        /// </summary>
        public override Task<IsVisiblePointResponse> IsVisiblePoint(IsVisiblePointRequest request, ServerCallContext context)
        {
            IsVisiblePointResponse response = new IsVisiblePointResponse();

            Branelor.Entity       viewer;
            Plane[]      frustum;
            float        viewDistance;
            InitVisibilityData(request.Viewer, out viewer, out frustum, out viewDistance);
            Branelor.Vector3 viewerPosition = api.transformSystem.GetPosition(viewer);

            IGeoReferenceSystem geoReferenceSystem = api.systemAccessor.GetSystem<IGeoReferenceSystem>();
            
            // The point arrives as raw X, Y and Z and is converted from PointGcs into left-handed
            // Y-up engine space only when a geo-reference system exists.
            Branelor.Vector3 point = new Branelor.Vector3(request.Point.X, request.Point.Y, request.Point.Z);
            if (geoReferenceSystem != null)
            {
                point = geoReferenceSystem.ConvertSystem(ProtobufUtils.GetGcsFromProtoMsg(request.PointGcs), point, Branelor.Math.GlobalCoordinateSystem.LeftHandedYUp);
            }

            // The frustum test uses the radius as the sphere's size; a rejected sphere gets zero
            // visibility without any rays.
            if (!api.cameraSystem.IsInView(frustum, point, request.Radius))
            {
                return Task.FromResult(response);
            }

            // Both fidelity tables have 3 rows, so the bound taken from the reference-point table
            // also fits the directions table; the two must keep equal row counts.
            int fidelityIndex = MathDefines.Clamp((int)request.Fidelity, 0, m_fideltyReferencePoints.Length - 1);

            // Grab refernece points for requested LOS terrain fidelity
            Branelor.Vector3[] refPoints = m_fidelityDirections[fidelityIndex];

            Ray    ray = default(Ray);
            int visibleRayCount = 0;
            float rayDistance = 0.0f;
            for (int i = 0; i < refPoints.Length; i++)
            {
                // For example, radius 2 with the up offset aims 1.9 above the center, while the
                // zero offset aims at the center itself.
                Branelor.Vector3 rayTarget = point + refPoints[i] * (request.Radius * 0.95f);
                ray.direction = rayTarget - viewerPosition;
                ray.origin = viewerPosition;

                RaycastHit hit = api.physicsSystem.Raycast(ray, viewDistance);

                float distanceToRayTarget = float.MaxValue;
                if (hit.isHit)
                {
                    rayDistance = hit.distance;
                    distanceToRayTarget = Branelor.Vector3.Distance(rayTarget, hit.point);
                }
                else
                {
                    rayDistance = viewDistance;
                }

                // Projects the sample onto the line through the ray's origin and where it stopped
                // (the hit distance, or viewDistance when nothing was hit), using
                // MathDefines.ProjectPointOntoLine.
                Branelor.Vector3 projectedRayOnToSphere = MathDefines.ProjectPointOntoLine(ray.origin, ray.origin + ray.direction.normalized * rayDistance, rayTarget);
                float distanceFromPointToSphere = Branelor.Vector3.Distance(point, projectedRayOnToSphere);

                // Uses the hit point when it is nearer the sample than the projection is to the
                // center, and the projection otherwise. With no hit, distanceToRayTarget is
                // float.MaxValue, so the projection is always chosen.
                Branelor.Vector3 rayImpactPoint = distanceToRayTarget < distanceFromPointToSphere ? hit.point : projectedRayOnToSphere;

                // The ray counts only when the chosen point lies strictly within request.Radius of
                // the center.
                if (Branelor.Vector3.Distance(rayImpactPoint, point) < request.Radius)
                {
                    visibleRayCount++;
                }
            }

            // For example, at fidelity 2, 6 counting rays out of 9 gives about 0.67.
            response.Visibility = (float)visibleRayCount / (float)refPoints.Length;
            response.IsVisible = response.Visibility > 0.0f;

            return Task.FromResult(response);
        }
    }
}

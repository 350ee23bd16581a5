using Branelor.Math;
using Branelor.Physics;
using Branelor.Terrain;

namespace Branelor.Scenario
{
    /// <summary>
    /// Exports the entities with a ScenarioEntity component as a Scenario JSON file (JsonUtils)
    /// and reads such files back; importing only parses, it creates nothing. Each object carries
    /// the entity's name, SimulationID (0 without one), type, shape, collider size and world
    /// position in the requested system. Its rotation is the left-handed Y-up Euler angles in
    /// degrees, or for ECEF the ECEF orientation in degrees. Export without a system uses
    /// LeftHandedYUp.
    /// </summary>
    public class ScenarioSystem : BaseSystem, IScenarioSystem
    {
        private const int k_version = 1;

        private ITransformSystem m_transformSystem;
        private IGeoReferenceSystem m_geoReferenceSystem;
        private IRigidBodySystem m_rigidBodySystem;

        public ScenarioSystem(ITransformSystem transformSystem, IGeoReferenceSystem geoReferenceSystem, IRigidBodySystem rigidBodySystem)
        {
            m_transformSystem = transformSystem;
            m_geoReferenceSystem = geoReferenceSystem;
            m_rigidBodySystem = rigidBodySystem;
        }

        public void Export(string name, string location)
        {
            Export(name, location, GlobalCoordinateSystem.LeftHandedYUp);
        }

        /// <summary>
        /// isRealWorldLocation is set when an entity marked Origin has a LatLonHeight.
        /// </summary>
        public void Export(string name, string location, GlobalCoordinateSystem gcs)
        {
            var scenario = new Scenario
            {
                version = k_version,
                name = name,
                isRealWorldLocation = ecs.GetEntitiesWith(typeof(Origin), typeof(LatLonHeight)).entities.Length > 0,
                llhOrigin = m_geoReferenceSystem.GetLatLonHeightOrigin(),
                gcs = gcs,
                objects = GetScenarioObjects(ecs.GetEntitiesWith(typeof(ScenarioEntity)).entities, gcs)
            };
            Export(location, scenario);
        }

        /// <summary>
        /// False, with the error logged, when the file cannot be written.
        /// </summary>
        public bool Export(string location, Scenario data)
        {
            try
            {
                JsonUtils.JsonSerializeToFile(data, location);
                return true;
            }
            catch (System.Exception e)
            {
                Logger.LogErrorFormat("Scenario export to {0} failed: {1}", location, e.Message);
                return false;
            }
        }

        public Scenario Import(string location)
        {
            return JsonUtils.JsonDeserializeFromFile<Scenario>(location);
        }

        public Scenario ImportContents(string contents)
        {
            return JsonUtils.JsonDeserialize<Scenario>(contents);
        }

        public ScenarioObject[] GetScenarioObjects(Entity[] entities, GlobalCoordinateSystem gcs)
        {
            var objects = new ScenarioObject[entities.Length];
            for (int i = 0; i < entities.Length; ++i)
            {
                Entity entity = entities[i];
                ScenarioEntity scenarioEntity = ecs.GetComponent<ScenarioEntity>(entity);
                var transform = m_transformSystem.GetPositionAndRotation(entity);
                Vector3 euler = ToEuler(transform.second);

                objects[i] = new ScenarioObject
                {
                    name = api.entitySystem.GetName(entity),
                    simulationID = ecs.GetComponent<SimulationID>(entity).id,
                    position = (Vector3)m_geoReferenceSystem.ConvertSystem(GlobalCoordinateSystem.LeftHandedYUp, (Vector3d)transform.first, gcs),
                    rotation = gcs == GlobalCoordinateSystem.ECEF
                        ? m_geoReferenceSystem.GetEcefOrientation(GlobalCoordinateSystem.LeftHandedYUp, transform.first, OrientationType.Euler, euler, AngleType.Degrees)
                        : euler,
                    shape = scenarioEntity.shape,
                    size = m_rigidBodySystem.GetSize(entity),
                    type = scenarioEntity.type
                };
            }
            return objects;
        }

        /// <summary>
        /// Euler angles in degrees, 0 to 360, of a rotation made about z, then x, then y.
        /// </summary>
        private static Vector3 ToEuler(Quaternion q)
        {
            double m02 = 2.0 * (q.x * q.z + q.w * q.y);
            double m12 = 2.0 * (q.y * q.z - q.w * q.x);
            double m22 = 1.0 - 2.0 * (q.x * q.x + q.y * q.y);
            double x = System.Math.Asin(System.Math.Max(-1.0, System.Math.Min(1.0, -m12)));
            double y, z;
            if (System.Math.Abs(m12) < 0.999999)
            {
                y = System.Math.Atan2(m02, m22);
                z = System.Math.Atan2(2.0 * (q.x * q.y + q.w * q.z), 1.0 - 2.0 * (q.x * q.x + q.z * q.z));
            }
            else
            {
                // Facing straight up or down only y + z or y - z is fixed; z is taken as 0.
                y = System.Math.Atan2(-(2.0 * (q.x * q.z - q.w * q.y)), 1.0 - 2.0 * (q.y * q.y + q.z * q.z));
                z = 0.0;
            }
            return new Vector3(ToDegrees360(x), ToDegrees360(y), ToDegrees360(z));
        }

        private static float ToDegrees360(double radians)
        {
            double degrees = radians * 180.0 / System.Math.PI;
            return (float)(degrees < 0.0 ? degrees + 360.0 : degrees);
        }
    }
}

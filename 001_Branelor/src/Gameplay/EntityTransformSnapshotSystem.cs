using System.Collections.Generic;
using Branelor.Scenario;

namespace Branelor.Gameplay
{
    /// <summary>
    /// Records the world position and rotation of the given entities, keyed by their simulation
    /// id: on the first Update (time 0) and then every snapshotInterval seconds of the time passed
    /// to Update. TakeSnapshot records one at the current time as well.
    /// </summary>
    public class EntityTransformSnapshotSystem : BaseSystem, ISnapshotSystem<EntityTransformsSnapshot>
    {
        private float m_snapshotInterval;
        private Entity[] m_entities;
        private ISimulationIDSystem m_simIDSystem;
        private List<EntityTransformsSnapshot> m_snapshots = new List<EntityTransformsSnapshot>();
        private float m_time = 0f;
        private float m_nextSnapshotTime = 0f;

        public EntityTransformSnapshotSystem(float snapshotInterval, Entity[] entities, ISimulationIDSystem simIDSystem)
        {
            m_snapshotInterval = snapshotInterval;
            m_entities = entities;
            m_simIDSystem = simIDSystem;
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            if (m_time >= m_nextSnapshotTime)
            {
                TakeSnapshot();
                m_nextSnapshotTime += m_snapshotInterval;
            }
            m_time += dt;
        }

        public EntityTransformsSnapshot TakeSnapshot()
        {
            var transforms = new EntityTransformSnapshot[m_entities.Length];
            for (int i = 0; i < m_entities.Length; ++i)
            {
                var transform = api.transformSystem.GetPositionAndRotation(m_entities[i]);
                transforms[i] = new EntityTransformSnapshot
                {
                    simID = m_simIDSystem.GetID(m_entities[i]).id,
                    position = transform.first,
                    rotation = transform.second
                };
            }

            var snapshot = new EntityTransformsSnapshot { time = m_time, transforms = transforms };
            m_snapshots.Add(snapshot);
            return snapshot;
        }

        public EntityTransformsSnapshot[] GetSnapshots()
        {
            return m_snapshots.ToArray();
        }

        /// <summary>
        /// Both ends are included.
        /// </summary>
        public EntityTransformsSnapshot[] GetSnapshots(float startTime, float endTime)
        {
            return m_snapshots.FindAll(s => s.time >= startTime && s.time <= endTime).ToArray();
        }
    }
}

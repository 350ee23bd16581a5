using Branelor.Math;
using Branelor.Scenario;

namespace Branelor.Gameplay
{
    /// <summary>
    /// Plays recorded snapshots back: the playhead runs from 0 to the last snapshot's time
    /// (playheadMax) and each entity, found by its simulation id, is set to the position and
    /// rotation of the last snapshot at or before the playhead. It starts paused at 0; playing
    /// advances the playhead by the time passed to Update and pauses at the end. Snapshots are
    /// expected in time order; ids with no entity are skipped.
    /// </summary>
    public class EntityTransformSnapshotPlaybackSystem : BaseSystem, ISnapshotPlaybackSystem<EntityTransformsSnapshot>
    {
        private EntityTransformsSnapshot[] m_snapshots;
        private ISimulationIDSystem m_simIDSystem;

        public bool isPaused { get; private set; } = true;
        public float playhead { get; private set; }
        public float playheadMax { get; private set; }

        public float normalizedPlayhead
        {
            get { return playheadMax > 0f ? playhead / playheadMax : 0f; }
            set { playhead = MathDefines.Clamp01(value) * playheadMax; }
        }

        public EntityTransformSnapshotPlaybackSystem(EntityTransformsSnapshot[] snapshots, ISimulationIDSystem simIDSystem)
        {
            m_simIDSystem = simIDSystem;
            Load(snapshots);
        }

        /// <summary>
        /// Replaces the snapshots and pauses at 0; null loads none.
        /// </summary>
        public void Load(EntityTransformsSnapshot[] snapshots)
        {
            m_snapshots = snapshots ?? new EntityTransformsSnapshot[0];
            playheadMax = m_snapshots.Length > 0 ? m_snapshots[m_snapshots.Length - 1].time : 0f;
            playhead = 0f;
            isPaused = true;
        }

        public void Play()
        {
            isPaused = false;
        }

        public void Play(float startTime)
        {
            playhead = MathDefines.Clamp(startTime, 0f, playheadMax);
            Play();
        }

        public void Pause()
        {
            isPaused = true;
        }

        public void Playback(float time)
        {
            playhead = MathDefines.Clamp(time, 0f, playheadMax);

            int index = -1;
            for (int i = 0; i < m_snapshots.Length && m_snapshots[i].time <= playhead; ++i)
                index = i;

            if (index < 0 || m_snapshots[index].transforms == null)
                return;

            foreach (var transform in m_snapshots[index].transforms)
            {
                Entity entity = m_simIDSystem.GetEntityFromID(transform.simID);
                if (entity == Entity.Null)
                    continue;

                api.transformSystem.SetPosition(entity, transform.position);
                api.transformSystem.SetRotation(entity, transform.rotation);
            }
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            if (isPaused)
                return;

            if (playhead + dt >= playheadMax)
                Pause();

            Playback(playhead + dt);
        }
    }
}

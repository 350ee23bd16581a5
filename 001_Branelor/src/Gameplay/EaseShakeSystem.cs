using System.Collections.Generic;
using Branelor.Math.Easing;

namespace Branelor.Gameplay
{
    /// <summary>
    /// Shakes an entity by moving it off its local position: each frame in a random direction by a
    /// random force between minForce and maxForce, scaled by an envelope that the easing system
    /// takes from 1 down to 0 over the duration (QuadraticOut). The force is a distance. At the
    /// end, or when a new shake of the same entity starts, the entity is put back where it was.
    /// </summary>
    public class EaseShakeSystem : BaseSystem, IShakeSystem
    {
        private struct Shaking
        {
            public int easeID;
            public Vector3 origin;
        }

        private ITransformSystem m_transformSystem;
        private IEasingSystem m_easingSystem;
        private Dictionary<Entity, Shaking> m_shaking = new Dictionary<Entity, Shaking>();

        public EaseShakeSystem(ITransformSystem transformSystem, IEasingSystem easingSystem)
        {
            m_transformSystem = transformSystem;
            m_easingSystem = easingSystem;
        }

        public void Shake(Entity entity, float duration, float force)
        {
            Shake(entity, duration, force, force);
        }

        public void Shake(Entity entity, float duration, float minForce, float maxForce)
        {
            StopShake(entity);

            Vector3 origin = m_transformSystem.GetLocalPosition(entity);
            int easeID = m_easingSystem.Ease(1f, 0f, duration, EasingType.QuadraticOut, EasingFinishType.Stop,
                (float envelope) =>
                {
                    Vector3 direction = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)).normalized;
                    m_transformSystem.SetLocalPosition(entity, origin + direction * (Random.Range(minForce, maxForce) * envelope));
                },
                (int id) => StopShake(entity));

            m_shaking[entity] = new Shaking { easeID = easeID, origin = origin };
        }

        private void StopShake(Entity entity)
        {
            if (m_shaking.TryGetValue(entity, out var shaking))
            {
                m_easingSystem.StopEase(shaking.easeID);
                m_transformSystem.SetLocalPosition(entity, shaking.origin);
                m_shaking.Remove(entity);
            }
        }
    }
}

namespace Branelor
{
    /// <summary>
    /// Each frame, in LateUpdate after the moves, turns each entity with a LookAtTarget straight
    /// at its target, with no easing; reverse turns it to face away. An entity at its target's
    /// position keeps its rotation. LookAt writes the component; StopLook and StopAll clear its
    /// target to Entity.Null, which stops the turning until a target is set again. Targets that
    /// are no longer valid are skipped.
    /// </summary>
    public class InstantLookAtFollowSystem : BaseSystem, ILookAtTargetSystem
    {
        private ITransformSystem m_transformSystem;
        private IEntitySystem m_entitySystem;

        public InstantLookAtFollowSystem(ITransformSystem transformSystem, IEntitySystem entitySystem)
        {
            m_transformSystem = transformSystem;
            m_entitySystem = entitySystem;
        }

        public void LookAt(Entity entity, Entity target)
        {
            LookAtTarget lookAt = ecs.GetComponent<LookAtTarget>(entity);
            lookAt.target = target;
            ecs.SetComponent(entity, lookAt);
        }

        public void StopLook(Entity entity)
        {
            if (ecs.HasComponent<LookAtTarget>(entity))
            {
                LookAtTarget lookAt = ecs.GetComponent<LookAtTarget>(entity);
                lookAt.target = Entity.Null;
                ecs.SetComponent(entity, lookAt);
            }
        }

        public void StopAll()
        {
            foreach (var pair in ecs.GetEntityComponentPairs<LookAtTarget>())
            {
                StopLook(pair.first);
            }
        }

        public override void LateUpdate(float dt)
        {
            base.LateUpdate(dt);

            foreach (var pair in ecs.GetEntityComponentPairs<LookAtTarget>())
            {
                Entity target = pair.second.target;
                if (target == Entity.Null || !m_entitySystem.IsValid(target) || !m_entitySystem.IsValid(pair.first))
                    continue;

                Vector3 position = m_transformSystem.GetPosition(pair.first);
                Vector3 direction = m_transformSystem.GetPosition(target) - position;
                if (direction == Vector3.zero)
                    continue;
                if (pair.second.reverse)
                    direction = -direction;

                m_transformSystem.SetRotation(pair.first, Quaternion.LookAt(direction, Vector3.up));
            }
        }
    }
}

using Branelor.Combat;
using Branelor.Events;

namespace Branelor.Gameplay
{
    /// <summary>
    /// Plays a hit effect for every attack result that hits: agentHitEffect when the hit entity is
    /// an Agent, groundHitEffect otherwise, at the impact point and facing along the surface
    /// normal. An effect left empty is not played.
    /// </summary>
    public class DefaultGameplayLogicEventListenerSystem : BaseSystem, IGameplayLogicEventListenerSystem
    {
        public string agentHitEffect { get; set; }
        public string groundHitEffect { get; set; }

        public override void Init()
        {
            base.Init();
            AddEventListener<AttackResultCalculatedEvent>(SimulationEventTypes.AttackResultCalculated, OnAttackResultCalculated);
        }

        private void OnAttackResultCalculated(AttackResultCalculatedEvent e)
        {
            if (!e.result.isHit)
                return;

            string effect = ecs.HasComponent<Agent>(e.result.receiver) ? agentHitEffect : groundHitEffect;
            if (string.IsNullOrEmpty(effect))
                return;

            // A normal along the y axis needs another up direction for the look rotation.
            Vector3 normal = e.result.attackImpactSurfaceNormal;
            Vector3 up = normal.x == 0f && normal.z == 0f ? Vector3.forward : Vector3.up;
            DispatchEvent(SimulationEventTypes.PlayVfx, new PlayVfxEvent
            {
                name = effect,
                position = e.result.attackImpactLocation,
                rotation = Quaternion.LookAt(normal, up)
            });
        }
    }
}

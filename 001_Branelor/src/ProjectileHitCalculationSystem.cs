namespace Branelor
{
    /// <summary>
    /// Hitscan: every shot hits, at once, the first thing the physics system's raycast finds along
    /// the firing ray, whatever the weapon's projectile type. With logHits each hit is logged.
    /// </summary>
    public class ProjectileHitCalculationSystem : BaseSystem, IProjectileHitCalculationSystem
    {
        private bool m_logHits;

        public ProjectileHitCalculationSystem(bool logHits)
        {
            m_logHits = logHits;
        }

        public RaycastHit GetHit(Entity weapon, Ray fireDirection)
        {
            return GetInstantProjectileHit(weapon, fireDirection);
        }

        public RaycastHit GetInstantProjectileHit(Entity weapon, Ray fireDirection)
        {
            RaycastHit hit = api.physicsSystem.Raycast(fireDirection);

            if (m_logHits && hit.isHit)
                Logger.LogFormat("{0} hit {1} at {2}", GetEntityName(weapon), GetEntityName(hit.hitObject), hit.point);

            return hit;
        }
    }
}

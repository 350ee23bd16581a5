namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Projectile Hit Calculation System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Math/Projectile Hit Calculation System")]
    public class ProjectileHitCalculationSystemBootstrapWrapper : ProjectileHitCalculationSystemBootstrap
    {
    }
}

namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// Component wrapper for the Look At Position bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Look At Position")]
    public class LookAtPositionBootstrapWrapper : LookAtPositionBootstrap
    {
        /// <summary>
        /// Adds nothing to the base initialization and passes all arguments through unchanged.
        /// </summary>
        public override void Initialize(Entity me, EntityComponentSystem ecs, IEntitySystem entitySystem)
        {
            base.Initialize(me, ecs, entitySystem);
        }
    }
}

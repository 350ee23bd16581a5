namespace Branelor
{
    using UnityEngine;

    /// <summary>
    /// A component wrapper for the Entity Component System bootstrap.
    /// </summary>
    [AddComponentMenu("Call to Action/Core/Entity Component System")]
    public class EntityComponentSystemBootstrapWrapper : EntityComponentSystemBootstrap { }
}

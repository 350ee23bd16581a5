using UnityEngine;

namespace Branelor.Movement
{
    /// <summary>
    /// Gives this GameObject's entity the location id set in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    public class LocationIDBootstrap : EntityDataBootstrap<LocationID> {}
}

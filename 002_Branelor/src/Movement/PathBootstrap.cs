using UnityEngine;

namespace Branelor.Movement
{
    /// <summary>
    /// Gives this GameObject's entity the path set in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    public class PathBootstrap : EntityDataBootstrap<Path> {}
}

using UnityEngine;

namespace Branelor
{
    /// <summary>
    /// The prefabs that the resource loader instantiates by name. An empty menu path keeps this
    /// component out of the Add Component menu.
    /// </summary>
    [AddComponentMenu("")]
    public class UnityGameObjectCache : UnityListCache<GameObject>
    {
    }
}

using UnityEngine;

namespace Branelor.AI
{
    /// <summary>
    /// Marks this GameObject's entity as controlled by the AI systems.
    /// </summary>
    [AddComponentMenu("")]
    public class AIControlledBootstrap : EntityDataBootstrap<AIControlled> {}
}

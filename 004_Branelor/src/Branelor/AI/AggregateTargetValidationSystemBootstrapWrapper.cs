/*
 * Lists the inherited aggregate target validation bootstrap, unchanged, in Unity's Add Component
 * menu.
 */
using UnityEngine;

namespace Branelor.AI
{    
    [AddComponentMenu("Call to Action/AI/Aggregate Target Validation System")]
    public class AggregateTargetValidationSystemBootstrapWrapper : AggregateTargetValidationSystemBootstrap { }
}

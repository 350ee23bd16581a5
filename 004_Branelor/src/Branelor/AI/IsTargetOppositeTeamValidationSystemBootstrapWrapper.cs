/*
 * Lists the inherited opposite-team target validation bootstrap, unchanged, in Unity's Add
 * Component menu.
 */
using UnityEngine;

namespace Branelor.AI
{    
    [AddComponentMenu("Call to Action/AI/Is Target Opposite Team Validation System")]
    public class IsTargetOppositeTeamValidationSystemBootstrapWrapper : IsTargetOppositeTeamValidationSystemBootstrap { }
}

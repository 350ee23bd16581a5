/*
 * Lists the inherited range-based opposite-team target acquisition bootstrap, unchanged, in
 * Unity's Add Component menu.
 */
using UnityEngine;

namespace Branelor.AI
{    
    [AddComponentMenu("Call to Action/AI/Range Based Opposite Team Target Acquisition System")]
    public class RangeBasedOppositeTeamTargetAcquisitionSystemBootstrapWrapper : RangeBasedOppositeTeamTargetAcquisitionSystemBootstrap { }
}

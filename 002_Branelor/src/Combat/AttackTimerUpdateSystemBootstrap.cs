/*
 * Supplies a new AttackTimerUpdateSystem to the SystemBootstrap base. CreateSystem ignores the
 * accessor and converter because this system takes no dependencies or settings.
 */
using UnityEngine;

namespace Branelor.Combat
{
    [AddComponentMenu("")]
    public class AttackTimerUpdateSystemBootstrap : SystemBootstrap<AttackTimerUpdateSystem>
    {
        protected override AttackTimerUpdateSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new AttackTimerUpdateSystem();
        }
    }
}

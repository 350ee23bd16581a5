/*
 * Creates a parameterless EventSystem and exposes it as IEventSystem, with the explicit interface
 * getter delegating to GetOrCreateSystem so that requests share one creation path.
 */
using UnityEngine;

namespace Branelor.Events
{
    [AddComponentMenu("")]
    public class EventSystemBootstrap : SystemBootstrap<EventSystem>,
        ISystemBootstrap<IEventSystem>
    {
        override protected EventSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new EventSystem();
        }

        IEventSystem ISystemBootstrap<IEventSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

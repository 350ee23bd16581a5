/*
 * Creates one EventLogger and hands it out under four interfaces: event log management, event log,
 * generic log management and plain log. Each explicit GetSystem delegates to GetOrCreateSystem, so
 * all four share one creation path through this component.
 */
using UnityEngine;

namespace Branelor.Events
{
    [AddComponentMenu("")]
    public class EventLoggerBootstrap : SystemBootstrap<EventLogger>,
        ISystemBootstrap<IEventLogManagementSystem>,
        ISystemBootstrap<IEventLogSystem>,
        ISystemBootstrap<ILogManagementSystem<IEventLogSystem>>,
        ISystemBootstrap<ILogSystem>
    {
        /// <summary>
        /// The logger needs no configuration or dependencies, so both arguments go unused.
        /// </summary>
        override protected EventLogger CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new EventLogger();
        }

        /// <summary>
        /// These getters are explicit, so each one is reached only through its
        /// ISystemBootstrap&lt;T&gt; interface, for example with
        /// GetComponent&lt;ISystemBootstrap&lt;ILogSystem&gt;&gt;() as the other bootstraps do.
        /// </summary>
        IEventLogManagementSystem ISystemBootstrap<IEventLogManagementSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        IEventLogSystem ISystemBootstrap<IEventLogSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        ILogManagementSystem<IEventLogSystem> ISystemBootstrap<ILogManagementSystem<IEventLogSystem>>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }

        ILogSystem ISystemBootstrap<ILogSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

/*
 * Configures the asynchronous TCP socket system from inspector fields and offers it to other
 * bootstraps as ISocketSystem through GetOrCreateSystem.
 */
using UnityEngine;

namespace Branelor.Network
{
    /// <summary>
    /// Builds the TCP socket system; dispatchConnectionEvents turns on its connection events
    /// (ServerStarted, ServerStopped, ClientConnected, ClientDisconnected).
    /// </summary>
    [AddComponentMenu("")]
    public class AsyncTCPSocketSystemBootstrap : SystemBootstrap<AsyncTCPSocketSystem>, ISystemBootstrap<ISocketSystem>
    {
        /// <summary>
        /// Handed to the AsyncTCPSocketSystem constructor as is. This bootstrap puts no bounds on
        /// it.
        /// </summary>
        public int bufferSize = 1024;
        public bool dispatchConnectionEvents = false;

        protected override AsyncTCPSocketSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            // The flag is set by an object initializer, after the constructor has run.
            return new AsyncTCPSocketSystem(bufferSize) { dispatchConnectionEvents = dispatchConnectionEvents };
        }

        ISocketSystem ISystemBootstrap<ISocketSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

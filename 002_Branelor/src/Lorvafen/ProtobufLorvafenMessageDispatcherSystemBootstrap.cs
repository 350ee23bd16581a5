/*
 * Builds the Lorvafen message dispatcher for a scene. CreateSystem asks the bootstrap components
 * on the two linked objects for the socket and simulation ID systems, using the same accessor and
 * conversion system for both. It then hands those systems, together with the two coordinate
 * systems, to the dispatcher's constructor.
 */
using UnityEngine;
using Branelor.Network;
using Branelor.Math;

using Branelor.Scenario;

namespace Branelor.Lorvafen
{
    [AddComponentMenu("")]
    public class ProtobufLorvafenMessageDispatcherSystemBootstrap : SystemBootstrap<ProtobufLorvafenMessageDispatcherSystem>, ISystemBootstrap<ILorvafenMessageDispatcherSystem>
    {
        /// <summary>
        /// Must reference an object that holds the matching bootstrap; otherwise GetComponent, or
        /// the GetSystem call on its result, throws inside CreateSystem.
        /// </summary>
        [TypeConstraint(typeof(ISystemBootstrap<ISocketSystem>))]
        public GameObject socketSystem;
        [TypeConstraint(typeof(ISystemBootstrap<ISimulationIDSystem>))]
        public GameObject simulationIDSystem;
        /// <summary>
        /// Both coordinate systems are passed unchanged into the dispatcher's constructor.
        /// </summary>
        public CoordinateSystem runtimeGcs;
        public CoordinateSystem outputGcs;

        protected override ProtobufLorvafenMessageDispatcherSystem CreateSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return new ProtobufLorvafenMessageDispatcherSystem(socketSystem.GetComponent<ISystemBootstrap<ISocketSystem>>().GetSystem(systemAccessor, conversionSystem),
                simulationIDSystem.GetComponent<ISystemBootstrap<ISimulationIDSystem>>().GetSystem(systemAccessor, conversionSystem),
                runtimeGcs, outputGcs);
        }

        ILorvafenMessageDispatcherSystem ISystemBootstrap<ILorvafenMessageDispatcherSystem>.GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem)
        {
            return GetOrCreateSystem(systemAccessor, conversionSystem);
        }
    }
}

/*
 * Serves remote gRPC requests that read or change single simulation entities addressed by
 * simulation ID. Handlers that take an entity first resolve it through ProtobufUtils.GetEntity
 * with the ISimulationIDSystem from api.systemAccessor. They then work on it through the
 * component, entity, transform, geo-reference and highlight-related systems reached via the
 * injected IApi. An entity that does not resolve produces a response with its fields left at their
 * proto defaults rather than an error. Every reply is an already-completed task, and the handlers
 * share no state besides the api reference.
 */
using System;
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using Grpc.Core;

using Branelor.Combat;
using Branelor.Math;
using Branelor.Rendering;
using Branelor.Scenario;
using Branelor.Terrain;

using GlobalCoordinateSystem = Branelor.Math.GlobalCoordinateSystem;

namespace Branelor.Lorvafen.Protobuf
{
    public class EntityProtoService : EntityService.EntityServiceBase, IBaseLorvafenService
    {
        /// <summary>
        /// Gateway to every engine system used here; assigned once in the constructor.
        /// </summary>
        private IApi api;


        public EntityProtoService(IApi api)
        {
            this.api                    = api;
        }

        /// <summary>
        /// Fills the entity's DIS entity-type fields from its DisRepresentation component and adds
        /// a force affiliation taken from its team or side components.
        /// </summary>
        public override Task<GetDisTypeResponse> GetDisType(GetDisTypeRequest request, ServerCallContext context)
        {
            GetDisTypeResponse response = new GetDisTypeResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Entity, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity == Branelor.Entity.Null)                                                        { return Task.FromResult(response); }
            // Without a DisRepresentation the force lookup below is skipped as well, so both Dis
            // and Force stay at their defaults.
            if (!api.entityComponentSystem.HasComponent<DisRepresentation>(requestedEntity)) { return Task.FromResult(response); } 

            DisRepresentation display = api.entityComponentSystem.GetComponent<DisRepresentation>(requestedEntity);
            response.Dis = new EntityDisRepresentation
            {
                Kind        = display.kind,
                Domain      = display.domain,
                Country     = display.country,
                Category    = display.category,
                Subcategory = display.subcategory,
                Specific    = display.specific,
                Extra       = display.extra
            };

            // Force is chosen by precedence: a Team component wins, then the Blufor, Opfor and
            // Civilian marker components in that order. For example, an entity with both Team and
            // Opfor reports its team's force, and one with none of these gets None.
            if (api.entityComponentSystem.HasComponent<Team>(requestedEntity))
            {
                Team team = api.entityComponentSystem.GetComponent<Team>(requestedEntity);
                response.Force = EnumUtils.ParseEnum<ForceType>(team.force);
            }
            else if (api.entityComponentSystem.HasComponent<Blufor>(requestedEntity))
            {
                response.Force = ForceType.Blufor;
            }
            else if (api.entityComponentSystem.HasComponent<Opfor>(requestedEntity))
            {
                response.Force = ForceType.Opfor;
            }
            else if (api.entityComponentSystem.HasComponent<Civilian>(requestedEntity))
            {
                response.Force = ForceType.Civilian;
            }
            else
            {
                response.Force = ForceType.None;
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Switches the entity's highlight on or off; the empty response is the same whether or not
        /// any system took the request.
        /// </summary>
        public override Task<SetHighlightResponse> SetHighlight(SetHighlightRequest request, ServerCallContext context)
        {
            SetHighlightResponse response = new SetHighlightResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Entity, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            // First we try the event relay system - this system is used in LORVAFEN 2.1 and later
            IEventRelaySystem eventRelaySystem = api.systemAccessor.GetSystem<IEventRelaySystem>();
            // Only one route is used: the highlight system is consulted solely when no event relay
            // system is registered, and with neither present the request has no effect.
            if (eventRelaySystem != null)
            {
                eventRelaySystem.SetHighlight(requestedEntity, request.Highlight);
            }
            else
            {
                // if event relay system is not found we try the highlight system which is used with the old lorvafen interface
                IHighlightSystem highLightSystem = api.systemAccessor.GetSystem<IHighlightSystem>();
                if (highLightSystem != null)
                {
                    highLightSystem.SetHighlighted(requestedEntity, request.Highlight);
                }
            }
            return Task.FromResult(response);
        }

        /// <summary>
        /// Moves the entity to the requested position after converting it from the coordinate
        /// system named by PositionGcs into left-handed Y-up engine space.
        /// </summary>
        public override Task<SetPositionResponse> SetPosition(SetPositionRequest request, ServerCallContext context)
        {
            SetPositionResponse response = new SetPositionResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Entity, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            IGeoReferenceSystem geoReferenceSystem = api.systemAccessor.GetSystem<IGeoReferenceSystem>();

            Branelor.Vector3 position = ProtobufUtils.GetBranelorVector(request.Position);
            // Without a geo-reference system the raw coordinates are applied as engine coordinates
            // and PositionGcs is not used.
            if (geoReferenceSystem != null)
            {
                position = geoReferenceSystem.ConvertSystem(ProtobufUtils.GetGcsFromProtoMsg(request.PositionGcs), position, Branelor.Math.GlobalCoordinateSystem.LeftHandedYUp);
            }
            
            api.transformSystem.SetPosition(requestedEntity, position);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Lists every entity known to the simulation-ID system, in the order GetSimulationIDs
        /// returns them.
        /// </summary>
        public override Task<GetSimulationEntitiesResponse> GetSimulationEntities(GetSimulationEntitiesRequest request, ServerCallContext context)
        {
            GetSimulationEntitiesResponse response = new GetSimulationEntitiesResponse();

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();

            // Only the entity array of the pair is read; each proto entity is rebuilt by
            // ProtobufUtils.GetEntity from the entity together with the entity and simulation-ID
            // systems.
            Pair<Branelor.Entity[], SimulationID[]> simulationEntitiesAndIDs = simulationIDSystem.GetSimulationIDs();

            for (int i = 0; i < simulationEntitiesAndIDs.first.Length; i++)
            {
                response.Entities.Add(ProtobufUtils.GetEntity(simulationEntitiesAndIDs.first[i], api.entitySystem, simulationIDSystem));
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Returns the entity's name from the entity system; an unresolved entity leaves Name at
        /// its proto default.
        /// </summary>
        public override Task<GetNameResponse> GetName(GetNameRequest request, ServerCallContext context)
        {
            GetNameResponse response = new GetNameResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Entity, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity != Branelor.Entity.Null)
            {
                response.Name = api.entitySystem.GetName(requestedEntity);
            }

            return Task.FromResult(response);
        }
    }
}

/*
 * Adapts gRPC client base classes for the entity, equipment and math services to the Branelor
 * service interfaces. Each wrapper method takes Branelor values, such as a SimulationID reduced to
 * its id or enums mapped by name, and builds a protobuf request. It then calls the inherited
 * request overload of the same name and converts the reply back through ProtobufUtils or reads a
 * single field from it.
 */
using Branelor.Scenario;
using Branelor.Math;
using Grpc.Core;
using Google.Protobuf;
using System;

namespace Branelor.Lorvafen.Protobuf
{
    /// <summary>
    /// Exposes EntityService
    /// </summary>
    public class EntityProtoServiceClient : EntityService.EntityServiceClient, IEntityService, IBaseLorvafenService
    {
        private IApi api;

        /// <summary>
        /// The channel goes to the base client, which sends every call over it.
        /// </summary>
        public EntityProtoServiceClient(IApi api, ChannelBase channel) : base(channel)
        {
            this.api = api;
        }

        public SimulatedEntity[] GetSimulationEntities()
        {
            // Calls the inherited blocking overload with an empty request and converts the reply's
            // Entities list into SimulatedEntity values.
            var ents = GetSimulationEntities(new GetSimulationEntitiesRequest());
            return ProtobufUtils.GetSimulatedEntities(ents.Entities);
        }

        public void SetHighlight(SimulationID entity, bool highlight)
        {
            // Only the raw id crosses the wire, so the server must know it.
            SetHighlight(new SetHighlightRequest() { Entity = entity.id, Highlight = highlight });
        }

        public void SetPosition(SimulationID entity, Branelor.Vector3 position, Branelor.Math.GlobalCoordinateSystem gcs)
        {
            // The coordinate system is mapped between the two enums through EnumUtils.ParseEnum,
            // so the Branelor and protobuf enums are expected to have matching members.
            SetPosition(new SetPositionRequest() { Entity = entity.id, Position = ProtobufUtils.GetProtoVector(position), PositionGcs = EnumUtils.ParseEnum<Protobuf.GlobalCoordinateSystem>(gcs) });
        }
    }

    public class EquipmentProtoServiceClient : EquipmentService.EquipmentServiceClient, IEquipmentService, IBaseLorvafenService
    {
        private IApi api;

        public EquipmentProtoServiceClient(IApi api, ChannelBase channel) : base(channel)
        {
            this.api = api;
        }

        /// <summary>
        /// The duration is sent unchanged, with no unit conversion here.
        /// </summary>
        public void Malfunction(SimulationID item, float duration)
        {
            Malfunction(new MalfunctionRequest() { Item = item.id, Duration = duration });
        }

        public void Repair(SimulationID item, float duration)
        {
            Repair(new RepairRequest() { Item = item.id, Duration = duration });
        }

        public SimulatedEntity[] GetSimulationWeapons()
        {
            var res = GetSimulationWeapons(new GetSimulationWeaponsRequest());
            return ProtobufUtils.GetSimulatedEntities(res.Weapons);
        }
    }

    public class MathProtoServiceClient : MathService.MathServiceClient, IMathService, IBaseLorvafenService
    {
        public MathProtoServiceClient(ChannelBase channel) : base(channel)
        {

        }

        public float GetEntityVisibility(SimulationID viewer, SimulationID target, Branelor.Fidelity fidelity)
        {
            // Only the reply's Visibility value is returned; the fidelity is mapped by name like
            // the coordinate system.
            return IsVisibleEntity(new IsVisibleEntityRequest() { Viewer = viewer.id, Target = target.id, Fidelity = EnumUtils.ParseEnum<Protobuf.Fidelity>(fidelity) }).Visibility;
        }

        public float GetLocationVisibility(SimulationID viewer, Branelor.Vector3 location, float radius, Branelor.Fidelity fidelity, Branelor.Math.GlobalCoordinateSystem gcs)
        {
            // Unqualified Vector3 resolves to the protobuf type in this namespace, so the Branelor
            // vector is copied field by field.
            Vector3 pos = new Vector3() { X = location.x, Y = location.y, Z = location.z };
            return IsVisiblePoint(new IsVisiblePointRequest() { Viewer = viewer.id, Point = pos, Radius = radius, PointGcs = EnumUtils.ParseEnum<Protobuf.GlobalCoordinateSystem>(gcs), Fidelity = EnumUtils.ParseEnum<Protobuf.Fidelity>(fidelity) }).Visibility;
        }
    }
}

/*
 * Answers remote gRPC requests about individual weapons and items by turning simulation IDs into
 * engine entities with ProtobufUtils and the ISimulationIDSystem. The work then goes to a system
 * fetched from api.systemAccessor on each call: IWeaponActionSystem for safety and raised state,
 * and IEquipmentSystem for an owner's weapon. IEventRelaySystem handles malfunctions and repairs,
 * and the entity-component system supplies weapon type and the weapon list. No handler keeps state
 * between calls, and every result comes back as an already-completed task.
 */
using System.Threading.Tasks;

using Google.Protobuf.WellKnownTypes;

using Grpc.Core;

using Branelor.Combat;
using Branelor.Scenario;

namespace Branelor.Lorvafen.Protobuf
{
    /// <summary>
    /// Weapon and equipment queries and faults. An unresolved item or a missing weapon-action,
    /// equipment or event-relay system gives a default response.
    /// </summary>
    public class EquipmentProtoService : EquipmentService.EquipmentServiceBase, IBaseLorvafenService
    {
        /// <summary>
        /// Source of every system used below; assigned once by the constructor.
        /// </summary>
        private IApi api;

        public EquipmentProtoService(IApi api)
        {
            this.api = api;
        }

        /// <summary>
        /// IsOn stays false when the weapon or the weapon-action system cannot be found, which the
        /// caller sees the same as safety off.
        /// </summary>
        public override Task<IsWeaponSafetyOnResponse> IsWeaponSafetyOn(IsWeaponSaftetyOnRequest request, ServerCallContext context)
        {
            IsWeaponSafetyOnResponse response = new IsWeaponSafetyOnResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Weapon, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            IWeaponActionSystem weaponAction = api.systemAccessor.GetSystem<IWeaponActionSystem>();
            if (weaponAction == null) { return Task.FromResult(response); }

            response.IsOn = weaponAction.IsSafetyOn(requestedEntity);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Converts the weapon component's type into the proto WeaponType with EnumUtils.ParseEnum.
        /// </summary>
        public override Task<GetWeaponTypeResponse> GetWeaponType(GetWeaponTypeRequest request, ServerCallContext context)
        {
            GetWeaponTypeResponse response = new GetWeaponTypeResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Weapon, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            Combat.Weapon weaponComponent = api.entityComponentSystem.GetComponent<Combat.Weapon>(requestedEntity);
            response.Type = EnumUtils.ParseEnum<WeaponType>(weaponComponent.type);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Reports whether the weapon is raised; like IsWeaponSafetyOn, IsUp falls back to false
        /// when either lookup fails.
        /// </summary>
        public override Task<IsWeaponUpResponse> IsWeaponUp(IsWeaponUpRequest request, ServerCallContext context)
        {
            IsWeaponUpResponse response = new IsWeaponUpResponse();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Weapon, api.systemAccessor.GetSystem<ISimulationIDSystem>());
            if (requestedEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            IWeaponActionSystem weaponAction = api.systemAccessor.GetSystem<IWeaponActionSystem>();
            if (weaponAction == null) { return Task.FromResult(response); }

            response.IsUp = weaponAction.IsUp(requestedEntity);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Asks the equipment system for the owner's Weapon item and returns that item's simulation
        /// ID.
        /// </summary>
        public override Task<GetPrimaryWeaponResponse> GetPrimaryWeapon(GetPrimaryWeaponRequest request, ServerCallContext context)
        {
            GetPrimaryWeaponResponse response = new GetPrimaryWeaponResponse();

            // Fetched once because it serves twice: resolving the owner and mapping the returned
            // weapon entity back to a simulation ID.
            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();

            Branelor.Entity requestedEntity = ProtobufUtils.GetEntity(request.Owner, simulationIDSystem);
            if (requestedEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            IEquipmentSystem equipmentSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();
            if (equipmentSystem == null) { return Task.FromResult(response); }

            Branelor.Entity weapon = equipmentSystem.GetItem<Combat.Weapon>(requestedEntity);
            response.Weapon = ProtobufUtils.GetSimulationID(weapon, simulationIDSystem);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Puts the item into a malfunction state for request.Duration via the event relay system.
        /// </summary>
        public override Task<MalfunctionResponse> Malfunction(MalfunctionRequest request, ServerCallContext context)
        {
            MalfunctionResponse response = new MalfunctionResponse();

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();

            Branelor.Entity requestedEquipmentEntity = ProtobufUtils.GetEntity(request.Item, simulationIDSystem);
            if (requestedEquipmentEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            // A zero duration stands for an open-ended malfunction and is written back into the
            // request as float.MaxValue, so Duration 0 reaches MalfunctionEquipment as
            // float.MaxValue.
            if (request.Duration == 0.0f)
            {
                request.Duration = float.MaxValue;
            }

            IEventRelaySystem eventRelaySystem = api.systemAccessor.GetSystem<IEventRelaySystem>();
            // The substitution above runs before this check, so the request is changed even when
            // no relay exists and nothing is malfunctioned.
            if (eventRelaySystem == null) { return Task.FromResult(response); }
            eventRelaySystem.MalfunctionEquipment(requestedEquipmentEntity, request.Duration);

            return Task.FromResult(response);
        }
        
        /// <summary>
        /// Forwards a repair of the item to the event relay system; unlike Malfunction, a Duration
        /// of 0 is passed on unchanged.
        /// </summary>
        public override Task<RepairResponse> Repair(RepairRequest request, ServerCallContext context)
        {
            RepairResponse response = new RepairResponse();

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();

            Branelor.Entity requestedEquipmentEntity = ProtobufUtils.GetEntity(request.Item, simulationIDSystem);
            if (requestedEquipmentEntity == Branelor.Entity.Null) { return Task.FromResult(response); }

            IEventRelaySystem eventRelaySystem = api.systemAccessor.GetSystem<IEventRelaySystem>();
            if (eventRelaySystem == null) { return Task.FromResult(response); }
            eventRelaySystem.RepairEquipment(requestedEquipmentEntity, request.Duration);

            return Task.FromResult(response);
        }

        /// <summary>
        /// Lists entities carrying both a Weapon component and a SimulationID, so weapons without
        /// an ID are left out; order follows the entity query.
        /// </summary>
        public override Task<GetSimulationWeaponsResponse> GetSimulationWeapons(GetSimulationWeaponsRequest request, ServerCallContext context)
        {
            GetSimulationWeaponsResponse response = new GetSimulationWeaponsResponse();

            ISimulationIDSystem simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
            EntityComponentSystem entityComponentSystem = api.systemAccessor.GetSystem<EntityComponentSystem>();
            
            EntityQuery query = entityComponentSystem.GetEntitiesWith(typeof(Combat.Weapon), typeof(SimulationID));

            for (int i = 0; i < query.entities.Length; i++)
            {
                response.Weapons.Add(ProtobufUtils.GetEntity(query.entities[i], api.entitySystem, simulationIDSystem));
            }

            return Task.FromResult(response);
        }
    }
}

#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Branelor.Lorvafen.Protobuf {
  public static class EquipmentService {
    static readonly string __ServiceName = "equipment.EquipmentService";

    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest> __Marshaller_equipment_IsWeaponSaftetyOnRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse> __Marshaller_equipment_IsWeaponSafetyOnResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest> __Marshaller_equipment_IsWeaponUpRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse> __Marshaller_equipment_IsWeaponUpResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest> __Marshaller_equipment_GetPrimaryWeaponRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse> __Marshaller_equipment_GetPrimaryWeaponResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest> __Marshaller_equipment_GetWeaponTypeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse> __Marshaller_equipment_GetWeaponTypeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.MalfunctionRequest> __Marshaller_equipment_MalfunctionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.MalfunctionRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.MalfunctionResponse> __Marshaller_equipment_MalfunctionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.MalfunctionResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.RepairRequest> __Marshaller_equipment_RepairRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.RepairRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.RepairResponse> __Marshaller_equipment_RepairResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.RepairResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest> __Marshaller_equipment_GetSimulationWeaponsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse> __Marshaller_equipment_GetSimulationWeaponsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse.Parser));

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest, global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse> __Method_IsWeaponSafetyOn = new grpc::Method<global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest, global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IsWeaponSafetyOn",
        __Marshaller_equipment_IsWeaponSaftetyOnRequest,
        __Marshaller_equipment_IsWeaponSafetyOnResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest, global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse> __Method_IsWeaponUp = new grpc::Method<global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest, global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IsWeaponUp",
        __Marshaller_equipment_IsWeaponUpRequest,
        __Marshaller_equipment_IsWeaponUpResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest, global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse> __Method_GetPrimaryWeapon = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest, global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetPrimaryWeapon",
        __Marshaller_equipment_GetPrimaryWeaponRequest,
        __Marshaller_equipment_GetPrimaryWeaponResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest, global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse> __Method_GetWeaponType = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest, global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetWeaponType",
        __Marshaller_equipment_GetWeaponTypeRequest,
        __Marshaller_equipment_GetWeaponTypeResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.MalfunctionRequest, global::Branelor.Lorvafen.Protobuf.MalfunctionResponse> __Method_Malfunction = new grpc::Method<global::Branelor.Lorvafen.Protobuf.MalfunctionRequest, global::Branelor.Lorvafen.Protobuf.MalfunctionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Malfunction",
        __Marshaller_equipment_MalfunctionRequest,
        __Marshaller_equipment_MalfunctionResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.RepairRequest, global::Branelor.Lorvafen.Protobuf.RepairResponse> __Method_Repair = new grpc::Method<global::Branelor.Lorvafen.Protobuf.RepairRequest, global::Branelor.Lorvafen.Protobuf.RepairResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "Repair",
        __Marshaller_equipment_RepairRequest,
        __Marshaller_equipment_RepairResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest, global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse> __Method_GetSimulationWeapons = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest, global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetSimulationWeapons",
        __Marshaller_equipment_GetSimulationWeaponsRequest,
        __Marshaller_equipment_GetSimulationWeaponsResponse);

    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      #if !GRPC_DISABLE_PROTOBUF_BUFFER_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>Base class for server-side implementations of EquipmentService</summary>
    [grpc::BindServiceMethod(typeof(EquipmentService), "BindService")]
    public abstract class EquipmentServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse> IsWeaponSafetyOn(global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse> IsWeaponUp(global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse> GetPrimaryWeapon(global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse> GetWeaponType(global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.MalfunctionResponse> Malfunction(global::Branelor.Lorvafen.Protobuf.MalfunctionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.RepairResponse> Repair(global::Branelor.Lorvafen.Protobuf.RepairRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse> GetSimulationWeapons(global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for EquipmentService</summary>
    public class EquipmentServiceClient : grpc::ClientBase<EquipmentServiceClient>
    {
      /// <summary>Creates a new client for EquipmentService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public EquipmentServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for EquipmentService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public EquipmentServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected EquipmentServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected EquipmentServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse IsWeaponSafetyOn(global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsWeaponSafetyOn(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse IsWeaponSafetyOn(global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IsWeaponSafetyOn, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse> IsWeaponSafetyOnAsync(global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsWeaponSafetyOnAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse> IsWeaponSafetyOnAsync(global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IsWeaponSafetyOn, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse IsWeaponUp(global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsWeaponUp(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse IsWeaponUp(global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IsWeaponUp, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse> IsWeaponUpAsync(global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsWeaponUpAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse> IsWeaponUpAsync(global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IsWeaponUp, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse GetPrimaryWeapon(global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPrimaryWeapon(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse GetPrimaryWeapon(global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetPrimaryWeapon, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse> GetPrimaryWeaponAsync(global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetPrimaryWeaponAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse> GetPrimaryWeaponAsync(global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetPrimaryWeapon, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse GetWeaponType(global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWeaponType(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse GetWeaponType(global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetWeaponType, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse> GetWeaponTypeAsync(global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetWeaponTypeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse> GetWeaponTypeAsync(global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetWeaponType, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.MalfunctionResponse Malfunction(global::Branelor.Lorvafen.Protobuf.MalfunctionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Malfunction(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.MalfunctionResponse Malfunction(global::Branelor.Lorvafen.Protobuf.MalfunctionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Malfunction, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.MalfunctionResponse> MalfunctionAsync(global::Branelor.Lorvafen.Protobuf.MalfunctionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return MalfunctionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.MalfunctionResponse> MalfunctionAsync(global::Branelor.Lorvafen.Protobuf.MalfunctionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Malfunction, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.RepairResponse Repair(global::Branelor.Lorvafen.Protobuf.RepairRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return Repair(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.RepairResponse Repair(global::Branelor.Lorvafen.Protobuf.RepairRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_Repair, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.RepairResponse> RepairAsync(global::Branelor.Lorvafen.Protobuf.RepairRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return RepairAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.RepairResponse> RepairAsync(global::Branelor.Lorvafen.Protobuf.RepairRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_Repair, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse GetSimulationWeapons(global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSimulationWeapons(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse GetSimulationWeapons(global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetSimulationWeapons, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse> GetSimulationWeaponsAsync(global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSimulationWeaponsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse> GetSimulationWeaponsAsync(global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetSimulationWeapons, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override EquipmentServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new EquipmentServiceClient(configuration);
      }
    }

    /// <summary>Descriptor for this service.</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::Branelor.Lorvafen.Protobuf.EquipmentFunctionsReflection.Descriptor.Services[0]; }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(EquipmentServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_IsWeaponSafetyOn, serviceImpl.IsWeaponSafetyOn)
          .AddMethod(__Method_IsWeaponUp, serviceImpl.IsWeaponUp)
          .AddMethod(__Method_GetPrimaryWeapon, serviceImpl.GetPrimaryWeapon)
          .AddMethod(__Method_GetWeaponType, serviceImpl.GetWeaponType)
          .AddMethod(__Method_Malfunction, serviceImpl.Malfunction)
          .AddMethod(__Method_Repair, serviceImpl.Repair)
          .AddMethod(__Method_GetSimulationWeapons, serviceImpl.GetSimulationWeapons).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, EquipmentServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_IsWeaponSafetyOn, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.IsWeaponSaftetyOnRequest, global::Branelor.Lorvafen.Protobuf.IsWeaponSafetyOnResponse>(serviceImpl.IsWeaponSafetyOn));
      serviceBinder.AddMethod(__Method_IsWeaponUp, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.IsWeaponUpRequest, global::Branelor.Lorvafen.Protobuf.IsWeaponUpResponse>(serviceImpl.IsWeaponUp));
      serviceBinder.AddMethod(__Method_GetPrimaryWeapon, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponRequest, global::Branelor.Lorvafen.Protobuf.GetPrimaryWeaponResponse>(serviceImpl.GetPrimaryWeapon));
      serviceBinder.AddMethod(__Method_GetWeaponType, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetWeaponTypeRequest, global::Branelor.Lorvafen.Protobuf.GetWeaponTypeResponse>(serviceImpl.GetWeaponType));
      serviceBinder.AddMethod(__Method_Malfunction, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.MalfunctionRequest, global::Branelor.Lorvafen.Protobuf.MalfunctionResponse>(serviceImpl.Malfunction));
      serviceBinder.AddMethod(__Method_Repair, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.RepairRequest, global::Branelor.Lorvafen.Protobuf.RepairResponse>(serviceImpl.Repair));
      serviceBinder.AddMethod(__Method_GetSimulationWeapons, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsRequest, global::Branelor.Lorvafen.Protobuf.GetSimulationWeaponsResponse>(serviceImpl.GetSimulationWeapons));
    }

  }
}
#endregion

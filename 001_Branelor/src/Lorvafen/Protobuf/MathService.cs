#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using grpc = global::Grpc.Core;
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Branelor.Lorvafen.Protobuf {
  #region Service
  // service definition for the math service
  public static class MathService
  {
    static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, global::Grpc.Core.SerializationContext context) {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (message is global::Google.Protobuf.IBufferMessage) {
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        return;
      }
      #endif
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }

    static T __Helper_DeserializeMessage<T>(global::Grpc.Core.DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T> {
      #if !GRPC_DISABLE_FAST_SERIALIZATION
      if (__Helper_MessageCache<T>.IsBufferMessage) {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      #endif

      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    static readonly string __ServiceName = "math.MathService";

    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest> __Marshaller_math_IsVisiblePointRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse> __Marshaller_math_IsVisiblePointResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest> __Marshaller_math_IsVisibleEntityRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse> __Marshaller_math_IsVisibleEntityResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse.Parser));

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest, global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse> __Method_IsVisiblePoint = new grpc::Method<global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest, global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IsVisiblePoint",
        __Marshaller_math_IsVisiblePointRequest,
        __Marshaller_math_IsVisiblePointResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest, global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse> __Method_IsVisibleEntity = new grpc::Method<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest, global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "IsVisibleEntity",
        __Marshaller_math_IsVisibleEntityRequest,
        __Marshaller_math_IsVisibleEntityResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::Branelor.Lorvafen.Protobuf.MathFunctionsReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of MathService</summary>
    [grpc::BindServiceMethod(typeof(MathService), "BindService")]
    public abstract class MathServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse> IsVisiblePoint(global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse> IsVisibleEntity(global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for MathService</summary>
    public class MathServiceClient : grpc::ClientBase<MathServiceClient>
    {
      /// <summary>Creates a new client for MathService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public MathServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for MathService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public MathServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected MathServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected MathServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse IsVisiblePoint(global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest request, grpc::Metadata 
      headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsVisiblePoint(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse IsVisiblePoint(global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IsVisiblePoint, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse> IsVisiblePointAsync(global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest request, grpc::Metadata 
      headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsVisiblePointAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse> IsVisiblePointAsync(global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IsVisiblePoint, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse IsVisibleEntity(global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest request, grpc::Metadata 
      headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsVisibleEntity(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse IsVisibleEntity(global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_IsVisibleEntity, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse> IsVisibleEntityAsync(global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest request, grpc::Metadata 
      headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return IsVisibleEntityAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse> IsVisibleEntityAsync(global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_IsVisibleEntity, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override MathServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new MathServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(MathServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_IsVisiblePoint, serviceImpl.IsVisiblePoint)
          .AddMethod(__Method_IsVisibleEntity, serviceImpl.IsVisibleEntity).Build();
    }

    /// <summary>Register service method with the service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, MathServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_IsVisiblePoint, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.IsVisiblePointRequest, global::Branelor.Lorvafen.Protobuf.IsVisiblePointResponse>(serviceImpl.IsVisiblePoint));
      serviceBinder.AddMethod(__Method_IsVisibleEntity, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.IsVisibleEntityRequest, global::Branelor.Lorvafen.Protobuf.IsVisibleEntityResponse>(serviceImpl.IsVisibleEntity));
    }
    
  }
  #endregion

  #endregion
}

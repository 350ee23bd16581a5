#pragma warning disable 0414, 1591
#region Designer generated code

using grpc = global::Grpc.Core;
using System.Threading.Tasks;
using Branelor.Lorvafen.Protobuf;
using Newtonsoft.Json.Linq;

namespace Branelor.Lorvafen.Protobuf {
  /// <summary>
  /// Implementation of the BRANELOR Entity service
  /// </summary>
  public static class EntityService
  {
    /// <summary>
    /// This string becomes the path prefix of every call, as in "/entity.EntityService/GetName".
    /// Client and server match on it exactly, so it must equal the package and service name of the
    /// protocol definition. Any change makes every call from a peer built against the old name fail
    /// as unimplemented.
    /// </summary>
    static readonly string __ServiceName = "entity.EntityService";

    /// <summary>
    /// Each marshaller pairs the shared serializer with the parser of one message type. Request and
    /// response of a method must each use the marshaller of their own type, or bytes are parsed as
    /// the wrong message.
    /// </summary>
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest> __Marshaller_entity_GetDisTypeRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse> __Marshaller_entity_GetDisTypeResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.CreateEntityRequest> __Marshaller_entity_CreateEntityRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.CreateEntityRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.CreateEntityResponse> __Marshaller_entity_CreateEntityResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.CreateEntityResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetPositionRequest> __Marshaller_entity_SetPositionRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetPositionRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetPositionResponse> __Marshaller_entity_SetPositionResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetPositionResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetHighlightRequest> __Marshaller_entity_SetHighlightRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetHighlightRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetHighlightResponse> __Marshaller_entity_SetHighlightResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetHighlightResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest> __Marshaller_entity_GetSimulationEntitiesRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse> __Marshaller_entity_GetSimulationEntitiesResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetNameRequest> __Marshaller_entity_GetNameRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetNameRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetNameResponse> __Marshaller_entity_GetNameResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetNameResponse.Parser));

    /// <summary>
    /// The method name string is the second half of the wire path and must match the protocol
    /// definition exactly. Unary means exactly one request and one response per call. Client and
    /// server both use this same object, so a change here affects both sides.
    /// </summary>
    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest, global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse> __Method_GetDisType = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest, global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetDisType",
        __Marshaller_entity_GetDisTypeRequest,
        __Marshaller_entity_GetDisTypeResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.CreateEntityRequest, global::Branelor.Lorvafen.Protobuf.CreateEntityResponse> __Method_CreateEntity = new grpc::Method<global::Branelor.Lorvafen.Protobuf.CreateEntityRequest, global::Branelor.Lorvafen.Protobuf.CreateEntityResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "CreateEntity",
        __Marshaller_entity_CreateEntityRequest,
        __Marshaller_entity_CreateEntityResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.SetPositionRequest, global::Branelor.Lorvafen.Protobuf.SetPositionResponse> __Method_SetPosition = new grpc::Method<global::Branelor.Lorvafen.Protobuf.SetPositionRequest, global::Branelor.Lorvafen.Protobuf.SetPositionResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetPosition",
        __Marshaller_entity_SetPositionRequest,
        __Marshaller_entity_SetPositionResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.SetHighlightRequest, global::Branelor.Lorvafen.Protobuf.SetHighlightResponse> __Method_SetHighlight = new grpc::Method<global::Branelor.Lorvafen.Protobuf.SetHighlightRequest, global::Branelor.Lorvafen.Protobuf.SetHighlightResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetHighlight",
        __Marshaller_entity_SetHighlightRequest,
        __Marshaller_entity_SetHighlightResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest, global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse> __Method_GetSimulationEntities = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest, global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetSimulationEntities",
        __Marshaller_entity_GetSimulationEntitiesRequest,
        __Marshaller_entity_GetSimulationEntitiesResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetNameRequest, global::Branelor.Lorvafen.Protobuf.GetNameResponse> __Method_GetName = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetNameRequest, global::Branelor.Lorvafen.Protobuf.GetNameResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetName",
        __Marshaller_entity_GetNameRequest,
        __Marshaller_entity_GetNameResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      // The index 0 assumes EntityService is the first service declared in the descriptor file
      // that EntityFunctionsReflection describes. If another service is declared ahead of it in
      // that file, this returns the wrong service descriptor without any error.
      get { return global::Branelor.Lorvafen.Protobuf.EntityFunctionsReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of EntityService</summary>
    [grpc::BindServiceMethod(typeof(EntityService), "BindService")]
    public abstract class EntityServiceBase
    {
      /// <summary>
      ///Get the distribution type of the given entity
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse> GetDisType(global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest request, grpc::ServerCallContext context)
      {
        // Every handler defaults to throwing an RpcException with StatusCode.Unimplemented. A
        // handler the subclass does not override therefore sends that status to the caller instead
        // of failing the server. The status detail is left empty.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Create an entity with the given disType for the entity name
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.CreateEntityResponse> CreateEntity(global::Branelor.Lorvafen.Protobuf.CreateEntityRequest request, grpc::ServerCallContext context)
      {
        // A server that overrides only some handlers still serves the rest as unimplemented.
        // Clients should expect that status from this call on partial servers.
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Set the position of the given entity
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.SetPositionResponse> SetPosition(global::Branelor.Lorvafen.Protobuf.SetPositionRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Toggle the highlight flag of the given entity
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.SetHighlightResponse> SetHighlight(global::Branelor.Lorvafen.Protobuf.SetHighlightRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Gets a list of the entities in the given simulation
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse> GetSimulationEntities(global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      /// <summary>
      ///Gets the entity name of the given entity
      /// </summary>
      /// <param name="request">The request received from the client.</param>
      /// <param name="context">The context of the server-side call handler being invoked.</param>
      /// <returns>The response to send back to the client (wrapped by a task).</returns>
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetNameResponse> GetName(global::Branelor.Lorvafen.Protobuf.GetNameRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for EntityService</summary>
    public class EntityServiceClient : grpc::ClientBase<EntityServiceClient>
    {
      /// <summary>Creates a new client for EntityService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public EntityServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for EntityService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public EntityServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected EntityServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected EntityServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      /// <summary>
      ///Get the distribution type of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse GetDisType(global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // The optional arguments are folded into one CallOptions value. A null deadline means the
        // call has no time limit, and the default token never cancels. A call without a deadline
        // can block this thread for as long as the server takes.
        return GetDisType(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Get the distribution type of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse GetDisType(global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest request, grpc::CallOptions options)
      {
        // This blocks the calling thread until the response arrives or the call fails. Failures
        // surface as RpcException carrying the status. The null host argument leaves the channel's
        // default target in effect.
        return CallInvoker.BlockingUnaryCall(__Method_GetDisType, null, options, request);
      }
      /// <summary>
      ///Get the distribution type of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse> GetDisTypeAsync(global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetDisTypeAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Get the distribution type of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse> GetDisTypeAsync(global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest request, grpc::CallOptions options)
      {
        // This returns at once with a call object. Awaiting it yields the response, or throws
        // RpcException on a failed status. The call object also exposes the response headers and
        // the final status. Disposing it before completion cancels the call.
        return CallInvoker.AsyncUnaryCall(__Method_GetDisType, null, options, request);
      }
      /// <summary>
      ///Create an entity with the given disType for the entity name
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.CreateEntityResponse CreateEntity(global::Branelor.Lorvafen.Protobuf.CreateEntityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // A client-side deadline or cancellation error does not show whether the server already
        // handled the request. Sending the same CreateEntity request again after such an error may
        // create a second entity.
        return CreateEntity(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Create an entity with the given disType for the entity name
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.CreateEntityResponse CreateEntity(global::Branelor.Lorvafen.Protobuf.CreateEntityRequest request, grpc::CallOptions options)
      {
        // This uses the same blocking path as the other synchronous methods. Only the method
        // descriptor and the message types differ, so any change to the call pattern should be
        // made in all of them alike.
        return CallInvoker.BlockingUnaryCall(__Method_CreateEntity, null, options, request);
      }
      /// <summary>
      ///Create an entity with the given disType for the entity name
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.CreateEntityResponse> CreateEntityAsync(global::Branelor.Lorvafen.Protobuf.CreateEntityRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return CreateEntityAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Create an entity with the given disType for the entity name
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.CreateEntityResponse> CreateEntityAsync(global::Branelor.Lorvafen.Protobuf.CreateEntityRequest request, grpc::CallOptions options)
      {
        // The asynchronous form of the create call. The caveat about repeated requests after a
        // deadline applies here too.
        return CallInvoker.AsyncUnaryCall(__Method_CreateEntity, null, options, request);
      }
      /// <summary>
      ///Set the position of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.SetPositionResponse SetPosition(global::Branelor.Lorvafen.Protobuf.SetPositionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        // Same folding of optional arguments into CallOptions as the other wrappers. Both
        // overloads end in the same blocking call.
        return SetPosition(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Set the position of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.SetPositionResponse SetPosition(global::Branelor.Lorvafen.Protobuf.SetPositionRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetPosition, null, options, request);
      }
      /// <summary>
      ///Set the position of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetPositionResponse> SetPositionAsync(global::Branelor.Lorvafen.Protobuf.SetPositionRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetPositionAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Set the position of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetPositionResponse> SetPositionAsync(global::Branelor.Lorvafen.Protobuf.SetPositionRequest request, grpc::CallOptions options)
      {
        // Returns without waiting for the server. Several position updates started this way are
        // separate calls, and nothing in this client orders their arrival at the server.
        return CallInvoker.AsyncUnaryCall(__Method_SetPosition, null, options, request);
      }
      /// <summary>
      ///Toggle the highlight flag of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.SetHighlightResponse SetHighlight(global::Branelor.Lorvafen.Protobuf.SetHighlightRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetHighlight(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Toggle the highlight flag of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.SetHighlightResponse SetHighlight(global::Branelor.Lorvafen.Protobuf.SetHighlightRequest request, grpc::CallOptions options)
      {
        // Blocking form of the highlight call. As with every unary call here, one request gets
        // exactly one response or one error status.
        return CallInvoker.BlockingUnaryCall(__Method_SetHighlight, null, options, request);
      }
      /// <summary>
      ///Toggle the highlight flag of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetHighlightResponse> SetHighlightAsync(global::Branelor.Lorvafen.Protobuf.SetHighlightRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetHighlightAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Toggle the highlight flag of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetHighlightResponse> SetHighlightAsync(global::Branelor.Lorvafen.Protobuf.SetHighlightRequest request, grpc::CallOptions options)
      {
        // Asynchronous highlight call. As with the other async calls, the returned call object
        // must be awaited or disposed for the call to finish.
        return CallInvoker.AsyncUnaryCall(__Method_SetHighlight, null, options, request);
      }
      /// <summary>
      ///Gets a list of the entities in the given simulation
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse GetSimulationEntities(global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSimulationEntities(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets a list of the entities in the given simulation
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse GetSimulationEntities(global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest request, grpc::CallOptions options)
      {
        // The whole entity list arrives in a single response message, because the method is unary.
        // A large simulation therefore produces one large message, built in memory on both sides.
        return CallInvoker.BlockingUnaryCall(__Method_GetSimulationEntities, null, options, request);
      }
      /// <summary>
      ///Gets a list of the entities in the given simulation
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse> GetSimulationEntitiesAsync(global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetSimulationEntitiesAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets a list of the entities in the given simulation
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse> GetSimulationEntitiesAsync(global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest request, grpc::CallOptions options)
      {
        // Asynchronous listing. The full list is still received as one message before the awaited
        // task completes.
        return CallInvoker.AsyncUnaryCall(__Method_GetSimulationEntities, null, options, request);
      }
      /// <summary>
      ///Gets the entity name of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.GetNameResponse GetName(global::Branelor.Lorvafen.Protobuf.GetNameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetName(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets the entity name of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The response received from the server.</returns>
      public virtual global::Branelor.Lorvafen.Protobuf.GetNameResponse GetName(global::Branelor.Lorvafen.Protobuf.GetNameRequest request, grpc::CallOptions options)
      {
        // Blocking name lookup. If the server has no handler for it, this throws RpcException with
        // StatusCode.Unimplemented.
        return CallInvoker.BlockingUnaryCall(__Method_GetName, null, options, request);
      }
      /// <summary>
      ///Gets the entity name of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="headers">The initial metadata to send with the call. This parameter is optional.</param>
      /// <param name="deadline">An optional deadline for the call. The call will be cancelled if deadline is hit.</param>
      /// <param name="cancellationToken">An optional token for canceling the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetNameResponse> GetNameAsync(global::Branelor.Lorvafen.Protobuf.GetNameRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetNameAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      /// <summary>
      ///Gets the entity name of the given entity
      /// </summary>
      /// <param name="request">The request to send to the server.</param>
      /// <param name="options">The options for the call.</param>
      /// <returns>The call object.</returns>
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetNameResponse> GetNameAsync(global::Branelor.Lorvafen.Protobuf.GetNameRequest request, grpc::CallOptions options)
      {
        // Asynchronous name lookup, built the same way as the other async calls.
        return CallInvoker.AsyncUnaryCall(__Method_GetName, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override EntityServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        // ClientBase calls NewInstance when it derives a reconfigured client from this one. A
        // subclass that does not override it will get a plain EntityServiceClient back instead of
        // its own type.
        return new EntityServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(EntityServiceBase serviceImpl)
    {
      // This overload creates a delegate from each serviceImpl method, so serviceImpl must not be
      // null here. Each method in the service needs one AddMethod call. A method left out is
      // answered as unimplemented even when the subclass overrides it.
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_GetDisType, serviceImpl.GetDisType)
          .AddMethod(__Method_CreateEntity, serviceImpl.CreateEntity)
          .AddMethod(__Method_SetPosition, serviceImpl.SetPosition)
          .AddMethod(__Method_SetHighlight, serviceImpl.SetHighlight)
          .AddMethod(__Method_GetSimulationEntities, serviceImpl.GetSimulationEntities)
          .AddMethod(__Method_GetName, serviceImpl.GetName).Build();
    }

    /// <summary>Register an implementation of <c>EntityServiceBase</c> with <c>ServiceBinderBase</c>.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, EntityServiceBase serviceImpl)
    {
      // Unlike the builder overload, this one accepts a null serviceImpl. In that case it
      // registers each method descriptor with a null handler, so a binder can list the service's
      // methods without an instance. The null checks must stay on every line to keep that working.
      serviceBinder.AddMethod(__Method_GetDisType, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetDisTypeRequest, global::Branelor.Lorvafen.Protobuf.GetDisTypeResponse>(serviceImpl.GetDisType));
      serviceBinder.AddMethod(__Method_CreateEntity, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.CreateEntityRequest, global::Branelor.Lorvafen.Protobuf.CreateEntityResponse>(serviceImpl.CreateEntity));
      serviceBinder.AddMethod(__Method_SetPosition, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.SetPositionRequest, global::Branelor.Lorvafen.Protobuf.SetPositionResponse>(serviceImpl.SetPosition));
      serviceBinder.AddMethod(__Method_SetHighlight, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.SetHighlightRequest, global::Branelor.Lorvafen.Protobuf.SetHighlightResponse>(serviceImpl.SetHighlight));
      serviceBinder.AddMethod(__Method_GetSimulationEntities, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesRequest, global::Branelor.Lorvafen.Protobuf.GetSimulationEntitiesResponse>(serviceImpl.GetSimulationEntities));
      serviceBinder.AddMethod(__Method_GetName, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetNameRequest, global::Branelor.Lorvafen.Protobuf.GetNameResponse>(serviceImpl.GetName));
    }

    /// <summary>
    /// Parses the specified messages using the supplied parser.
    /// </summary>
    private static T __Helper_DeserializeMessage<T>(grpc::DeserializationContext context, global::Google.Protobuf.MessageParser<T> parser) where T : global::Google.Protobuf.IMessage<T>
    {
      // IsBufferMessage is computed once for each message type T and cached in a static field. The
      // type check is therefore not repeated for every message. Buffer-capable messages are parsed
      // straight from the payload sequence without first copying it into an array.
      if (__Helper_MessageCache<T>.IsBufferMessage)
      {
        return parser.ParseFrom(context.PayloadAsReadOnlySequence());
      }
      // This is the fallback for messages without buffer support. It allocates a new array holding
      // the whole payload, so large responses cost one extra copy here.
      return parser.ParseFrom(context.PayloadAsNewBuffer());
    }

    /// <summary>
    /// Serialised messages
    /// </summary>
    private static void __Helper_SerializeMessage(global::Google.Protobuf.IMessage message, grpc::SerializationContext context)
    {
      // With buffer support, the message is written straight into gRPC's buffer. The payload
      // length must be set before any bytes are written, because the writer is sized from it.
      // Complete is then called with no arguments to seal what was written.
      if (message is global::Google.Protobuf.IBufferMessage)
      {
        // CalculateSize must run before WriteTo. The length declared here has to match the bytes
        // actually written, or the frame is malformed.
        context.SetPayloadLength(message.CalculateSize());
        global::Google.Protobuf.MessageExtensions.WriteTo(message, context.GetBufferWriter());
        context.Complete();
        // Without this return, Complete would run a second time below with a separately serialized
        // array. The payload would then be completed twice for one message.
        return;
      }
      // This is the fallback path. The whole message is serialized into a new array and handed
      // over in one step, so it allocates a buffer the size of the message.
      context.Complete(global::Google.Protobuf.MessageExtensions.ToByteArray(message));
    }

    /// <summary>Class used to cache the logic used for checking proto message types</summary>
    private static class __Helper_MessageCache<T>
    {
      /// <summary>
      /// Determines whether this instance is buffer message.
      /// </summary>
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
    }
  }
}
#endregion

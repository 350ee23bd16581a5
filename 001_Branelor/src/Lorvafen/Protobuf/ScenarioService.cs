#pragma warning disable 0414, 1591, 8981, 0612
#region Designer generated code

using grpc = global::Grpc.Core;

namespace Branelor.Lorvafen.Protobuf {
  /// <summary>
  /// Service for interacting with the scenario (one service).
  /// </summary>
  public static class ScenarioService
  {
    static readonly string __ServiceName = "scenario.ScenarioService";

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

    static class __Helper_MessageCache<T>
    {
      public static readonly bool IsBufferMessage = global::System.Reflection.IntrospectionExtensions.GetTypeInfo(typeof(global::Google.Protobuf.IBufferMessage)).IsAssignableFrom(typeof(T));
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

    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest> __Marshaller_scenario_SetCoordinateSystemRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse> __Marshaller_scenario_SetCoordinateSystemResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest> __Marshaller_scenario_ProvideFeedbackRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse> __Marshaller_scenario_ProvideFeedbackResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetWeatherRequest> __Marshaller_scenario_SetWeatherRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetWeatherRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetWeatherResponse> __Marshaller_scenario_SetWeatherResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetWeatherResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest> __Marshaller_scenario_SetTimeOfDayRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse> __Marshaller_scenario_SetTimeOfDayResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest> __Marshaller_scenario_GetTimeOfDayRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse> __Marshaller_scenario_GetTimeOfDayResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest> __Marshaller_scenario_GetAudioClipsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse> __Marshaller_scenario_GetAudioClipsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest> __Marshaller_scenario_GetHumanPlayersRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse> __Marshaller_scenario_GetHumanPlayersResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest> __Marshaller_scenario_SetScreenFilterRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse> __Marshaller_scenario_SetScreenFilterResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest> __Marshaller_scenario_GetAgentTransformsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse> __Marshaller_scenario_GetAgentTransformsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest> __Marshaller_scenario_GetCombatEventsRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse> __Marshaller_scenario_GetCombatEventsResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.PollEventRequest> __Marshaller_scenario_PollEventRequest = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.PollEventRequest.Parser));
    static readonly grpc::Marshaller<global::Branelor.Lorvafen.Protobuf.PollEventResponse> __Marshaller_scenario_PollEventResponse = grpc::Marshallers.Create(__Helper_SerializeMessage, context => __Helper_DeserializeMessage(context, global::Branelor.Lorvafen.Protobuf.PollEventResponse.Parser));

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest, global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse> __Method_SetOutputCoordinateSystem = new grpc::Method<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest, global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetOutputCoordinateSystem",
        __Marshaller_scenario_SetCoordinateSystemRequest,
        __Marshaller_scenario_SetCoordinateSystemResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest, global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse> __Method_ProvideFeedback = new grpc::Method<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest, global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "ProvideFeedback",
        __Marshaller_scenario_ProvideFeedbackRequest,
        __Marshaller_scenario_ProvideFeedbackResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.SetWeatherRequest, global::Branelor.Lorvafen.Protobuf.SetWeatherResponse> __Method_SetWeather = new grpc::Method<global::Branelor.Lorvafen.Protobuf.SetWeatherRequest, global::Branelor.Lorvafen.Protobuf.SetWeatherResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetWeather",
        __Marshaller_scenario_SetWeatherRequest,
        __Marshaller_scenario_SetWeatherResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest, global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse> __Method_SetTimeOfDay = new grpc::Method<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest, global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetTimeOfDay",
        __Marshaller_scenario_SetTimeOfDayRequest,
        __Marshaller_scenario_SetTimeOfDayResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest, global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse> __Method_GetTimeOfDay = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest, global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetTimeOfDay",
        __Marshaller_scenario_GetTimeOfDayRequest,
        __Marshaller_scenario_GetTimeOfDayResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest, global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse> __Method_GetAudioClips = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest, global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAudioClips",
        __Marshaller_scenario_GetAudioClipsRequest,
        __Marshaller_scenario_GetAudioClipsResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest, global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse> __Method_GetHumanPlayers = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest, global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetHumanPlayers",
        __Marshaller_scenario_GetHumanPlayersRequest,
        __Marshaller_scenario_GetHumanPlayersResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest, global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse> __Method_SetScreenFilter = new grpc::Method<global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest, global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "SetScreenFilter",
        __Marshaller_scenario_SetScreenFilterRequest,
        __Marshaller_scenario_SetScreenFilterResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest, global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse> __Method_GetAgentTransforms = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest, global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetAgentTransforms",
        __Marshaller_scenario_GetAgentTransformsRequest,
        __Marshaller_scenario_GetAgentTransformsResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest, global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse> __Method_GetCombatEvents = new grpc::Method<global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest, global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "GetCombatEvents",
        __Marshaller_scenario_GetCombatEventsRequest,
        __Marshaller_scenario_GetCombatEventsResponse);

    static readonly grpc::Method<global::Branelor.Lorvafen.Protobuf.PollEventRequest, global::Branelor.Lorvafen.Protobuf.PollEventResponse> __Method_PollEvent = new grpc::Method<global::Branelor.Lorvafen.Protobuf.PollEventRequest, global::Branelor.Lorvafen.Protobuf.PollEventResponse>(
        grpc::MethodType.Unary,
        __ServiceName,
        "PollEvent",
        __Marshaller_scenario_PollEventRequest,
        __Marshaller_scenario_PollEventResponse);

    /// <summary>Service descriptor</summary>
    public static global::Google.Protobuf.Reflection.ServiceDescriptor Descriptor
    {
      get { return global::Branelor.Lorvafen.Protobuf.ScenarioFunctionsReflection.Descriptor.Services[0]; }
    }

    /// <summary>Base class for server-side implementations of ScenarioService</summary>
    [grpc::BindServiceMethod(typeof(ScenarioService), "BindService")]
    public abstract class ScenarioServiceBase
    {
      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse> SetOutputCoordinateSystem(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse> ProvideFeedback(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.SetWeatherResponse> SetWeather(global::Branelor.Lorvafen.Protobuf.SetWeatherRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse> SetTimeOfDay(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse> GetTimeOfDay(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse> GetAudioClips(global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse> GetHumanPlayers(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse> SetScreenFilter(global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse> GetAgentTransforms(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse> GetCombatEvents(global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

      public virtual global::System.Threading.Tasks.Task<global::Branelor.Lorvafen.Protobuf.PollEventResponse> PollEvent(global::Branelor.Lorvafen.Protobuf.PollEventRequest request, grpc::ServerCallContext context)
      {
        throw new grpc::RpcException(new grpc::Status(grpc::StatusCode.Unimplemented, ""));
      }

    }

    /// <summary>Client for ScenarioService</summary>
    public class ScenarioServiceClient : grpc::ClientBase<ScenarioServiceClient>
    {
      /// <summary>Creates a new client for ScenarioService</summary>
      /// <param name="channel">The channel to use to make remote calls.</param>
      public ScenarioServiceClient(grpc::ChannelBase channel) : base(channel)
      {
      }
      /// <summary>Creates a new client for ScenarioService that uses a custom <c>CallInvoker</c>.</summary>
      /// <param name="callInvoker">The callInvoker to use to make remote calls.</param>
      public ScenarioServiceClient(grpc::CallInvoker callInvoker) : base(callInvoker)
      {
      }
      /// <summary>Protected parameterless constructor to allow creation of test doubles.</summary>
      protected ScenarioServiceClient() : base()
      {
      }
      /// <summary>Protected constructor to allow creation of configured clients.</summary>
      /// <param name="configuration">The client configuration.</param>
      protected ScenarioServiceClient(ClientBaseConfiguration configuration) : base(configuration)
      {
      }

      public virtual global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse SetOutputCoordinateSystem(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOutputCoordinateSystem(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse SetOutputCoordinateSystem(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetOutputCoordinateSystem, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse> SetOutputCoordinateSystemAsync(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetOutputCoordinateSystemAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse> SetOutputCoordinateSystemAsync(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetOutputCoordinateSystem, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse ProvideFeedback(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ProvideFeedback(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse ProvideFeedback(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_ProvideFeedback, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse> ProvideFeedbackAsync(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return ProvideFeedbackAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse> ProvideFeedbackAsync(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_ProvideFeedback, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetWeatherResponse SetWeather(global::Branelor.Lorvafen.Protobuf.SetWeatherRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetWeather(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetWeatherResponse SetWeather(global::Branelor.Lorvafen.Protobuf.SetWeatherRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetWeather, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetWeatherResponse> SetWeatherAsync(global::Branelor.Lorvafen.Protobuf.SetWeatherRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetWeatherAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetWeatherResponse> SetWeatherAsync(global::Branelor.Lorvafen.Protobuf.SetWeatherRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetWeather, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse SetTimeOfDay(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetTimeOfDay(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse SetTimeOfDay(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetTimeOfDay, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse> SetTimeOfDayAsync(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetTimeOfDayAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse> SetTimeOfDayAsync(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetTimeOfDay, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse GetTimeOfDay(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTimeOfDay(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse GetTimeOfDay(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetTimeOfDay, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse> GetTimeOfDayAsync(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetTimeOfDayAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse> GetTimeOfDayAsync(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetTimeOfDay, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse GetAudioClips(global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAudioClips(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse GetAudioClips(global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetAudioClips, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse> GetAudioClipsAsync(global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAudioClipsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse> GetAudioClipsAsync(global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetAudioClips, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse GetHumanPlayers(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetHumanPlayers(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse GetHumanPlayers(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetHumanPlayers, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse> GetHumanPlayersAsync(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetHumanPlayersAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse> GetHumanPlayersAsync(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetHumanPlayers, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse SetScreenFilter(global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetScreenFilter(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse SetScreenFilter(global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_SetScreenFilter, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse> SetScreenFilterAsync(global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return SetScreenFilterAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse> SetScreenFilterAsync(global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_SetScreenFilter, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse GetAgentTransforms(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAgentTransforms(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse GetAgentTransforms(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetAgentTransforms, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse> GetAgentTransformsAsync(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetAgentTransformsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse> GetAgentTransformsAsync(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetAgentTransforms, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse GetCombatEvents(global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCombatEvents(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse GetCombatEvents(global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_GetCombatEvents, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse> GetCombatEventsAsync(global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return GetCombatEventsAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse> GetCombatEventsAsync(global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_GetCombatEvents, null, options, request);
      }
      public virtual global::Branelor.Lorvafen.Protobuf.PollEventResponse PollEvent(global::Branelor.Lorvafen.Protobuf.PollEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PollEvent(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual global::Branelor.Lorvafen.Protobuf.PollEventResponse PollEvent(global::Branelor.Lorvafen.Protobuf.PollEventRequest request, grpc::CallOptions options)
      {
        return CallInvoker.BlockingUnaryCall(__Method_PollEvent, null, options, request);
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.PollEventResponse> PollEventAsync(global::Branelor.Lorvafen.Protobuf.PollEventRequest request, grpc::Metadata headers = null, global::System.DateTime? deadline = null, global::System.Threading.CancellationToken cancellationToken = default(global::System.Threading.CancellationToken))
      {
        return PollEventAsync(request, new grpc::CallOptions(headers, deadline, cancellationToken));
      }
      public virtual grpc::AsyncUnaryCall<global::Branelor.Lorvafen.Protobuf.PollEventResponse> PollEventAsync(global::Branelor.Lorvafen.Protobuf.PollEventRequest request, grpc::CallOptions options)
      {
        return CallInvoker.AsyncUnaryCall(__Method_PollEvent, null, options, request);
      }
      /// <summary>Creates a new instance of client from given <c>ClientBaseConfiguration</c>.</summary>
      protected override ScenarioServiceClient NewInstance(ClientBaseConfiguration configuration)
      {
        return new ScenarioServiceClient(configuration);
      }
    }

    /// <summary>Creates service definition that can be registered with a server</summary>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static grpc::ServerServiceDefinition BindService(ScenarioServiceBase serviceImpl)
    {
      return grpc::ServerServiceDefinition.CreateBuilder()
          .AddMethod(__Method_SetOutputCoordinateSystem, serviceImpl.SetOutputCoordinateSystem)
          .AddMethod(__Method_ProvideFeedback, serviceImpl.ProvideFeedback)
          .AddMethod(__Method_SetWeather, serviceImpl.SetWeather)
          .AddMethod(__Method_SetTimeOfDay, serviceImpl.SetTimeOfDay)
          .AddMethod(__Method_GetTimeOfDay, serviceImpl.GetTimeOfDay)
          .AddMethod(__Method_GetAudioClips, serviceImpl.GetAudioClips)
          .AddMethod(__Method_GetHumanPlayers, serviceImpl.GetHumanPlayers)
          .AddMethod(__Method_SetScreenFilter, serviceImpl.SetScreenFilter)
          .AddMethod(__Method_GetAgentTransforms, serviceImpl.GetAgentTransforms)
          .AddMethod(__Method_GetCombatEvents, serviceImpl.GetCombatEvents)
          .AddMethod(__Method_PollEvent, serviceImpl.PollEvent).Build();
    }

    /// <summary>Register service method with a service binder with or without implementation. Useful when customizing the service binding logic.
    /// Note: this method is part of an experimental API that can change or be removed without any prior notice.</summary>
    /// <param name="serviceBinder">Service methods will be bound by calling <c>AddMethod</c> on this object.</param>
    /// <param name="serviceImpl">An object implementing the server-side handling logic.</param>
    public static void BindService(grpc::ServiceBinderBase serviceBinder, ScenarioServiceBase serviceImpl)
    {
      serviceBinder.AddMethod(__Method_SetOutputCoordinateSystem, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest, global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse>(serviceImpl.SetOutputCoordinateSystem));
      serviceBinder.AddMethod(__Method_ProvideFeedback, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest, global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse>(serviceImpl.ProvideFeedback));
      serviceBinder.AddMethod(__Method_SetWeather, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.SetWeatherRequest, global::Branelor.Lorvafen.Protobuf.SetWeatherResponse>(serviceImpl.SetWeather));
      serviceBinder.AddMethod(__Method_SetTimeOfDay, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest, global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse>(serviceImpl.SetTimeOfDay));
      serviceBinder.AddMethod(__Method_GetTimeOfDay, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest, global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse>(serviceImpl.GetTimeOfDay));
      serviceBinder.AddMethod(__Method_GetAudioClips, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest, global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse>(serviceImpl.GetAudioClips));
      serviceBinder.AddMethod(__Method_GetHumanPlayers, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest, global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse>(serviceImpl.GetHumanPlayers));
      serviceBinder.AddMethod(__Method_SetScreenFilter, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest, global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse>(serviceImpl.SetScreenFilter));
      serviceBinder.AddMethod(__Method_GetAgentTransforms, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest, global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse>(serviceImpl.GetAgentTransforms));
      serviceBinder.AddMethod(__Method_GetCombatEvents, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest, global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse>(serviceImpl.GetCombatEvents));
      serviceBinder.AddMethod(__Method_PollEvent, serviceImpl == null ? null : new grpc::UnaryServerMethod<global::Branelor.Lorvafen.Protobuf.PollEventRequest, global::Branelor.Lorvafen.Protobuf.PollEventResponse>(serviceImpl.PollEvent));
    }

  }
}
#endregion

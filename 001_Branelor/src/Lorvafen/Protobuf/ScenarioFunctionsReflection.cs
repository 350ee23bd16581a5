#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Branelor.Lorvafen.Protobuf {

  /// <summary>Holder for reflection information generated from proto/scenarioFunctions.proto</summary>
  public static partial class ScenarioFunctionsReflection {
    #region Descriptor
    /// <summary>File descriptor for proto/scenarioFunctions.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter is first called, so the value
      // is already built when it is read. If that constructor threw, every access here raises
      // TypeInitializationException instead.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never reassigned in this class, so every caller
    /// shares one descriptor instance. The getter above is the only read path.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this static constructor once, on the first access to a static member, and
    /// blocks other threads until it completes. Concurrent first readers of Descriptor therefore
    /// all get the same fully built instance.
    /// </summary>
    static ScenarioFunctionsReflection() {
      // string.Concat joins the chunks into one Base64 text, and FromBase64String decodes it into
      // the serialized descriptor bytes. A malformed character makes FromBase64String throw
      // FormatException, which callers see as a type initialization failure.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1wcm90by9zY2VuYXJpb0Z1bmN0aW9ucy5wcm90bxIIc2NlbmFyaW8aH2dv",
            "b2dsZS9wcm90b2J1Zi90aW1lc3RhbXAucHJvdG8aEnByb3RvL2VudGl0eS5w",
            "cm90bxoYcHJvdG8vZW50aXR5RXZlbnRzLnByb3RvIj8KGlNldENvb3JkaW5h",
            "dGVTeXN0ZW1SZXF1ZXN0EiEKBnN5c3RlbRgBIAEoCzIRLkNvb3JkaW5hdGVT",
            "eXN0ZW0iLgobU2V0Q29vcmRpbmF0ZVN5c3RlbVJlc3BvbnNlEg8KB3N1Y2Nl",
            "c3MYASABKAginAEKFlByb3ZpZGVGZWVkYmFja1JlcXVlc3QSDwoHbWVzc2Fn",
            "ZRgBIAEoCRIQCghkdXJhdGlvbhgCIAEoAhIoCgxmZWVkYmFja1R5cGUYAyAB",
            "KA4yEi5Db21tdW5pY2F0aW9uVHlwZRIjCgxyZWNlaXZlclR5cGUYBCABKA4y",
            "DS5SZWNlaXZlclR5cGUSEAoIcmVjZWl2ZXIYBSABKAUiGQoXUHJvdmlkZUZl",
            "ZWRiYWNrUmVzcG9uc2UiMgoRU2V0V2VhdGhlclJlcXVlc3QSHQoHd2VhdGhl",
            "chgBIAEoDjIMLldlYXRoZXJUeXBlIhQKElNldFdlYXRoZXJSZXNwb25zZSJE",
            "ChNTZXRUaW1lT2ZEYXlSZXF1ZXN0Ei0KCXRpbWVPZkRheRgBIAEoCzIaLmdv",
            "b2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAiFgoUU2V0VGltZU9mRGF5UmVzcG9u",
            "c2UiFQoTR2V0VGltZU9mRGF5UmVxdWVzdCJXChRHZXRUaW1lT2ZEYXlSZXNw",
            "b25zZRItCgl0aW1lT2ZEYXkYASABKAsyGi5nb29nbGUucHJvdG9idWYuVGlt",
            "ZXN0YW1wEhAKCHRpbWVab25lGAIgASgCIhYKFEdldEF1ZGlvQ2xpcHNSZXF1",
            "ZXN0IiYKFUdldEF1ZGlvQ2xpcHNSZXNwb25zZRINCgVjbGlwcxgBIAMoCSIY",
            "ChZHZXRIdW1hblBsYXllcnNSZXF1ZXN0IjMKF0dldEh1bWFuUGxheWVyc1Jl",
            "c3BvbnNlEhgKB3BsYXllcnMYASADKAsyBy5FbnRpdHkiSwoWU2V0U2NyZWVu",
            "RmlsdGVyUmVxdWVzdBIOCgZwbGF5ZXIYASABKAUSIQoGZmlsdGVyGAIgASgO",
            "MhEuU2NyZWVuRmlsdGVyVHlwZSI2ChdTZXRTY3JlZW5GaWx0ZXJSZXNwb25z",
            "ZRIbCghyZXNwb25zZRgBIAEoCzIJLlJlc3BvbnNlIhsKGUdldEFnZW50VHJh",
            "bnNmb3Jtc1JlcXVlc3QiPgoaR2V0QWdlbnRUcmFuc2Zvcm1zUmVzcG9uc2US",
            "IAoGYWdlbnRzGAEgAygLMhAuRW50aXR5VHJhbnNmb3JtIhgKFkdldENvbWJh",
            "dEV2ZW50c1JlcXVlc3QifQoXR2V0Q29tYmF0RXZlbnRzUmVzcG9uc2USMgoQ",
            "ZmlyZVdlYXBvbkV2ZW50cxgBIAMoCzIYLkVudGl0eUZpcmVXZWFwb25NZXNz",
            "YWdlEi4KDnN1cHByZXNzRXZlbnRzGAIgAygLMhYuRW50aXR5U3VwcHJlc3NN",
            "ZXNzYWdlIlUKEFBvbGxFdmVudFJlcXVlc3QSHQoJcG9sbEV2ZW50GAEgASgO",
            "MgouRXZlbnRUeXBlEgwKBHBvbGwYAiABKAgSFAoMcG9sbEludGVydmFsGAMg",
            "ASgCIhMKEVBvbGxFdmVudFJlc3BvbnNlMtEHCg9TY2VuYXJpb1NlcnZpY2US",
            "agoZU2V0T3V0cHV0Q29vcmRpbmF0ZVN5c3RlbRIkLnNjZW5hcmlvLlNldENv",
            "b3JkaW5hdGVTeXN0ZW1SZXF1ZXN0GiUuc2NlbmFyaW8uU2V0Q29vcmRpbmF0",
            "ZVN5c3RlbVJlc3BvbnNlIgASWAoPUHJvdmlkZUZlZWRiYWNrEiAuc2NlbmFy",
            "aW8uUHJvdmlkZUZlZWRiYWNrUmVxdWVzdBohLnNjZW5hcmlvLlByb3ZpZGVG",
            "ZWVkYmFja1Jlc3BvbnNlIgASSQoKU2V0V2VhdGhlchIbLnNjZW5hcmlvLlNl",
            "dFdlYXRoZXJSZXF1ZXN0Ghwuc2NlbmFyaW8uU2V0V2VhdGhlclJlc3BvbnNl",
            "IgASTwoMU2V0VGltZU9mRGF5Eh0uc2NlbmFyaW8uU2V0VGltZU9mRGF5UmVx",
            "dWVzdBoeLnNjZW5hcmlvLlNldFRpbWVPZkRheVJlc3BvbnNlIgASTwoMR2V0",
            "VGltZU9mRGF5Eh0uc2NlbmFyaW8uR2V0VGltZU9mRGF5UmVxdWVzdBoeLnNj",
            "ZW5hcmlvLkdldFRpbWVPZkRheVJlc3BvbnNlIgASUgoNR2V0QXVkaW9DbGlw",
            "cxIeLnNjZW5hcmlvLkdldEF1ZGlvQ2xpcHNSZXF1ZXN0Gh8uc2NlbmFyaW8u",
            "R2V0QXVkaW9DbGlwc1Jlc3BvbnNlIgASWAoPR2V0SHVtYW5QbGF5ZXJzEiAu",
            "c2NlbmFyaW8uR2V0SHVtYW5QbGF5ZXJzUmVxdWVzdBohLnNjZW5hcmlvLkdl",
            "dEh1bWFuUGxheWVyc1Jlc3BvbnNlIgASWAoPU2V0U2NyZWVuRmlsdGVyEiAu",
            "c2NlbmFyaW8uU2V0U2NyZWVuRmlsdGVyUmVxdWVzdBohLnNjZW5hcmlvLlNl",
            "dFNjcmVlbkZpbHRlclJlc3BvbnNlIgASYQoSR2V0QWdlbnRUcmFuc2Zvcm1z",
            "EiMuc2NlbmFyaW8uR2V0QWdlbnRUcmFuc2Zvcm1zUmVxdWVzdBokLnNjZW5h",
            "cmlvLkdldEFnZW50VHJhbnNmb3Jtc1Jlc3BvbnNlIgASWAoPR2V0Q29tYmF0",
            "RXZlbnRzEiAuc2NlbmFyaW8uR2V0Q29tYmF0RXZlbnRzUmVxdWVzdBohLnNj",
            "ZW5hcmlvLkdldENvbWJhdEV2ZW50c1Jlc3BvbnNlIgASRgoJUG9sbEV2ZW50",
            "Ehouc2NlbmFyaW8uUG9sbEV2ZW50UmVxdWVzdBobLnNjZW5hcmlvLlBvbGxF",
            "dmVudFJlc3BvbnNlIgBCKAoQY3RhLnRtdC5wcm90b2J1ZogBAaoCEEN0YS5U",
            "bXQuUHJvdG9idWZiBnByb3RvMw=="));
      // FromGeneratedCode parses the bytes and resolves their imports against the three dependency
      // descriptors, whose Descriptor getters run their own static constructors first. The outer
      // info's two leading nulls register no file-level enums and no extensions. The 22 inner
      // entries are matched to the described messages by position, so their order must follow the
      // descriptor's message order. Each entry gives the C# type, its Parser and its property
      // names in field order, or null when the message has no fields. For example,
      // ProvideFeedbackRequest lists five names and ProvideFeedbackResponse lists none. The
      // trailing nulls mean no oneofs, nested enums or nested messages.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Branelor.Lorvafen.Protobuf.EntityReflection.Descriptor, global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest), global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemRequest.Parser, new[]{ "System" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse), global::Branelor.Lorvafen.Protobuf.SetCoordinateSystemResponse.Parser, new[]{ "Success" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest), global::Branelor.Lorvafen.Protobuf.ProvideFeedbackRequest.Parser, new[]{ "Message", "Duration", "FeedbackType", "ReceiverType", "Receiver" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse), global::Branelor.Lorvafen.Protobuf.ProvideFeedbackResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetWeatherRequest), global::Branelor.Lorvafen.Protobuf.SetWeatherRequest.Parser, new[]{ "Weather" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetWeatherResponse), global::Branelor.Lorvafen.Protobuf.SetWeatherResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest), global::Branelor.Lorvafen.Protobuf.SetTimeOfDayRequest.Parser, new[]{ "TimeOfDay" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse), global::Branelor.Lorvafen.Protobuf.SetTimeOfDayResponse.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest), global::Branelor.Lorvafen.Protobuf.GetTimeOfDayRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse), global::Branelor.Lorvafen.Protobuf.GetTimeOfDayResponse.Parser, new[]{ "TimeOfDay", "TimeZone" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest), global::Branelor.Lorvafen.Protobuf.GetAudioClipsRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse), global::Branelor.Lorvafen.Protobuf.GetAudioClipsResponse.Parser, new[]{ "Clips" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest), global::Branelor.Lorvafen.Protobuf.GetHumanPlayersRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse), global::Branelor.Lorvafen.Protobuf.GetHumanPlayersResponse.Parser, new[]{ "Players" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest), global::Branelor.Lorvafen.Protobuf.SetScreenFilterRequest.Parser, new[]{ "Player", "Filter" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse), global::Branelor.Lorvafen.Protobuf.SetScreenFilterResponse.Parser, new[]{ "Response" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest), global::Branelor.Lorvafen.Protobuf.GetAgentTransformsRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse), global::Branelor.Lorvafen.Protobuf.GetAgentTransformsResponse.Parser, new[]{ "Agents" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest), global::Branelor.Lorvafen.Protobuf.GetCombatEventsRequest.Parser, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse), global::Branelor.Lorvafen.Protobuf.GetCombatEventsResponse.Parser, new[]{ "FireWeaponEvents", "SuppressEvents" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.PollEventRequest), global::Branelor.Lorvafen.Protobuf.PollEventRequest.Parser, new[]{ "PollEvent", "Poll", "PollInterval" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.PollEventResponse), global::Branelor.Lorvafen.Protobuf.PollEventResponse.Parser, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Branelor.Lorvafen.Protobuf {

  /// <summary>Holder for reflection information generated from proto/entityEvents.proto</summary>
  public static class EntityEventsReflection {

    #region Descriptor
    /// <summary>
    /// Holds the descriptor built in the static constructor, which is the only place in this class
    /// that writes it. If that constructor throws, type initialization fails, and every later
    /// access to the class throws TypeInitializationException instead of returning null. Readers of
    /// Descriptor therefore never get a half-built value. Because the field is private and the
    /// property has no setter, no caller can swap the descriptor after the message types have been
    /// linked to it, and the descriptor stays the one built from the bytes and the type table
    /// below.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Entry point for reflection over these messages. FromGeneratedCode pairs the entries of the
    /// type table with the messages in the serialized data by position. As a result, the
    /// descriptor's message list, counted from index 0, follows the same order as the table: index
    /// 0 is EntitySuppressMessage, index 1 is EntityWeaponReloadStartMessage, and so on through
    /// EntityIdentitiesMessage at the end. EventType likewise sits at index 0 of the file's enum
    /// list, because it is the single element of the enum-type array passed below.
    /// </summary>
    public static pbr::FileDescriptor Descriptor {
      // The getter does no work of its own. Decoding and building are paid for once, inside the
      // static constructor, which the runtime triggers on the first touch of this property or of
      // any other static member of the class. Every later read returns the same object reference,
      // so descriptors obtained here can be compared by reference for the life of the process.
      // Repeated reads cost no more than a field load.
      get { return descriptor; }
    }
    /// <summary>
    /// Runs once per application domain under the runtime's type-initialization lock, so concurrent
    /// first readers of Descriptor all wait for a single build instead of racing. The steps inside
    /// must run in order: the byte array has to exist before FromGeneratedCode parses it. Reading
    /// TimestampReflection.Descriptor and EntityReflection.Descriptor as arguments first runs those
    /// classes' own static initialization. Their descriptors are therefore complete before this
    /// file's descriptor resolves references to the Timestamp and entity types it uses.
    /// </summary>
    static EntityEventsReflection() {
      // string.Concat joins the quoted pieces, in order, into one base64 string, and
      // FromBase64String then turns it into the serialized FileDescriptorProto bytes that protobuf
      // uses to describe a .proto file. The pieces must stay unchanged and in sequence.
      // FromBase64String throws FormatException for a total length that is not a multiple of four
      // or for a character outside the base64 alphabet, and that exception would surface here as a
      // failed type initialization rather than at a later call. Even a valid edit would change the
      // decoded bytes and therefore the descriptor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Chhwcm90by9lbnRpdHlFdmVudHMucHJvdG8aH2dvb2dsZS9wcm90b2J1Zi90",
            "aW1lc3RhbXAucHJvdG8aEnByb3RvL2VudGl0eS5wcm90byLVAQoVRW50aXR5",
            "U3VwcHJlc3NNZXNzYWdlEhcKBnRhcmdldBgBIAEoCzIHLkVudGl0eRITCgtz",
            "dXBwcmVzc2lvbhgCIAEoAhIoCgR3aGVuGAMgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcBIiChBzdXBwcmVzc2lvblBvaW50GAQgASgLMgguVmVj",
            "dG9yMxIZCghhdHRhY2tlchgFIAEoCzIHLkVudGl0eRIKCgJpZBgGIAEoBRIZ",
            "ChFzdXBwcmVzc2lvbkNoYW5nZRgHIAEoAiJ8Ch5FbnRpdHlXZWFwb25SZWxv",
            "YWRTdGFydE1lc3NhZ2USFwoGZW50aXR5GAEgASgLMgcuRW50aXR5EhcKBndl",
            "YXBvbhgCIAEoCzIHLkVudGl0eRIoCgR3aGVuGAMgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcCJ9Ch9FbnRpdHlXZWFwb25SZWxvYWRGaW5pc2hN",
            "ZXNzYWdlEhcKBmVudGl0eRgBIAEoCzIHLkVudGl0eRIXCgZ3ZWFwb24YAiAB",
            "KAsyBy5FbnRpdHkSKAoEd2hlbhgDIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5U",
            "aW1lc3RhbXAibwoTU2V0SGlnaGxpZ2h0TWVzc2FnZRIXCgZlbnRpdHkYASAB",
            "KAsyBy5FbnRpdHkSFQoNaXNIaWdobGlnaHRlZBgCIAEoCBIoCgR3aGVuGAMg",
            "ASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCJEChNTZXRUaW1lT2ZE",
            "YXlNZXNzYWdlEi0KCXRpbWVPZkRheRgBIAEoCzIaLmdvb2dsZS5wcm90b2J1",
            "Zi5UaW1lc3RhbXAiXAoRU2V0V2VhdGhlck1lc3NhZ2USHQoHd2VhdGhlchgB",
            "IAEoDjIMLldlYXRoZXJUeXBlEigKBHdoZW4YAiABKAsyGi5nb29nbGUucHJv",
            "dG9idWYuVGltZXN0YW1wIm0KFkRpc3BsYXlGZWVkQmFja01lc3NhZ2USFwoP",
            "ZmVlZGJhY2tNZXNzYWdlGAEgASgJEhAKCGR1cmF0aW9uGAIgASgCEigKBHdo",
            "ZW4YAyABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wImsKFlNldEVu",
            "dGl0eUhlYWx0aE1lc3NhZ2USFwoGZW50aXR5GAEgASgLMgcuRW50aXR5Eg4K",
            "BmhlYWx0aBgCIAEoBRIoCgR3aGVuGAMgASgLMhouZ29vZ2xlLnByb3RvYnVm",
            "LlRpbWVzdGFtcCJnChZTaW11bGF0aW9uU3RhdGVNZXNzYWdlEiMKBXN0YXRl",
            "GAEgASgOMhQuU2ltdWxhdGlvblN0YXRlVHlwZRIoCgR3aGVuGAIgASgLMhou",
            "Z29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCJ5ChhTZXRFbnRpdHlQb3NpdGlv",
            "bk1lc3NhZ2USFwoGZW50aXR5GAEgASgLMgcuRW50aXR5EhoKCHBvc2l0aW9u",
            "GAIgASgLMgguVmVjdG9yMxIoCgR3aGVuGAMgASgLMhouZ29vZ2xlLnByb3Rv",
            "YnVmLlRpbWVzdGFtcCJ3ChlFbnRpdHlDb21iYXRFbmdhZ2VNZXNzYWdlEhcK",
            "BmVudGl0eRgBIAEoCzIHLkVudGl0eRIXCgZlbmdhZ2UYAiABKAsyBy5FbnRp",
            "dHkSKAoEd2hlbhgDIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAi",
            "fQocRW50aXR5Q29tYmF0RGlzZW5nYWdlTWVzc2FnZRIXCgZlbnRpdHkYASAB",
            "KAsyBy5FbnRpdHkSGgoJZGlzZW5nYWdlGAIgASgLMgcuRW50aXR5EigKBHdo",
            "ZW4YAyABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wInkKGUVudGl0",
            "eVJlcGFpck9iamVjdE1lc3NhZ2USFwoGZW50aXR5GAEgASgLMgcuRW50aXR5",
            "EhkKCHJlcGFpcmVkGAIgASgLMgcuRW50aXR5EigKBHdoZW4YAyABKAsyGi5n",
            "b29nbGUucHJvdG9idWYuVGltZXN0YW1wIqoCChdFbnRpdHlGaXJlV2VhcG9u",
            "TWVzc2FnZRImCgxmaXJpbmdFbnRpdHkYASABKAsyEC5FbnRpdHlUcmFuc2Zv",
            "cm0SIAoGd2VhcG9uGAIgASgLMhAuRW50aXR5VHJhbnNmb3JtEiAKDmltcGFj",
            "dExvY2F0aW9uGAMgASgLMgguVmVjdG9yMxIlChNpbXBhY3RTdXJmYWNlTm9y",
            "bWFsGAQgASgLMgguVmVjdG9yMxINCgVpc0hpdBgFIAEoCBIgCgZ0YXJnZXQY",
            "BiABKAsyEC5FbnRpdHlUcmFuc2Zvcm0SKAoEd2hlbhgHIAEoCzIaLmdvb2ds",
            "ZS5wcm90b2J1Zi5UaW1lc3RhbXASCgoCaWQYCCABKAUSFQoNaXNTdXBwcmVz",
            "c2l2ZRgJIAEoCCJ8ChhXZWFwb25NYWxmdW5jdGlvbk1lc3NhZ2USHQoMZmly",
            "aW5nRW50aXR5GAEgASgLMgcuRW50aXR5EhcKBndlYXBvbhgCIAEoCzIHLkVu",
            "dGl0eRIoCgR3aGVuGAMgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFt",
            "cCJnChRFbnRpdHlVcGRhdGVzTWVzc2FnZRIlCgd1cGRhdGVzGAEgAygLMhQu",
            "RW50aXR5VXBkYXRlTWVzc2FnZRIoCgR3aGVuGAIgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcCJQChNFbnRpdHlVcGRhdGVNZXNzYWdlEiAKBmVu",
            "dGl0eRgBIAEoCzIQLkVudGl0eVRyYW5zZm9ybRIXCgZoZWFsdGgYAiABKAsy",
            "By5IZWFsdGgiYAoSRW50aXR5U3Bhd25NZXNzYWdlEiAKBmVudGl0eRgBIAEo",
            "CzIQLkVudGl0eVRyYW5zZm9ybRIoCgR3aGVuGAIgASgLMhouZ29vZ2xlLnBy",
            "b3RvYnVmLlRpbWVzdGFtcCJtChxTaW11bGF0aW9uU3RhdGVVcGRhdGVNZXNz",
            "YWdlEiMKBXN0YXRlGAEgASgOMhQuU2ltdWxhdGlvblN0YXRlVHlwZRIoCgR3",
            "aGVuGAIgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCJ+ChBFbnRl",
            "ckFyZWFNZXNzYWdlEiAKBmVudGl0eRgBIAEoCzIQLkVudGl0eVRyYW5zZm9y",
            "bRIeCgRhcmVhGAIgASgLMhAuRW50aXR5VHJhbnNmb3JtEigKBHdoZW4YAyAB",
            "KAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wIlwKEEVudGl0eUhpdE1l",
            "c3NhZ2USFwoGZW50aXR5GAEgASgLMgcuRW50aXR5EhYKBWhpdEJ5GAIgASgL",
            "MgcuRW50aXR5EhcKBmhlYWx0aBgDIAEoCzIHLkhlYWx0aCJ0ChBDb2xsaXNp",
            "b25NZXNzYWdlEhcKBmVudGl0eRgBIAEoCzIHLkVudGl0eRIdCgxjb2xsaWRl",
            "ZFdpdGgYAiABKAsyBy5FbnRpdHkSKAoEd2hlbhgDIAEoCzIaLmdvb2dsZS5w",
            "cm90b2J1Zi5UaW1lc3RhbXAicQoWRW50aXR5VXNlT2JqZWN0TWVzc2FnZRIX",
            "CgZlbnRpdHkYASABKAsyBy5FbnRpdHkSFAoDb2JqGAIgASgLMgcuRW50aXR5",
            "EigKBHdoZW4YAyABKAsyGi5nb29nbGUucHJvdG9idWYuVGltZXN0YW1wIpIB",
            "Ch9Vc2VySW50ZXJmYWNlSW50ZXJhY3Rpb25NZXNzYWdlEhcKBnBsYXllchgB",
            "IAEoCzIHLkVudGl0eRITCgJ1aRgCIAEoCzIHLkVudGl0eRIXCgZjaG9pY2UY",
            "AyABKAsyBy5FbnRpdHkSKAoEd2hlbhgEIAEoCzIaLmdvb2dsZS5wcm90b2J1",
            "Zi5UaW1lc3RhbXAiZgoSRW50aXR5U3BlZWRNZXNzYWdlEhcKBmVudGl0eRgB",
            "IAEoCzIHLkVudGl0eRINCgVzcGVlZBgCIAEoAhIoCgR3aGVuGAMgASgLMhou",
            "Z29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCKFAQoaV2VhcG9uU2FmZXR5VG9n",
            "Z2xlZE1lc3NhZ2USFgoFb3duZXIYASABKAsyBy5FbnRpdHkSFwoGd2VhcG9u",
            "GAIgASgLMgcuRW50aXR5EgwKBGlzT24YAyABKAgSKAoEd2hlbhgEIAEoCzIa",
            "Lmdvb2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAigQEKFldlYXBvblVwVG9nZ2xl",
            "ZE1lc3NhZ2USFgoFb3duZXIYASABKAsyBy5FbnRpdHkSFwoGd2VhcG9uGAIg",
            "ASgLMgcuRW50aXR5EgwKBGlzVXAYAyABKAgSKAoEd2hlbhgEIAEoCzIaLmdv",
            "b2dsZS5wcm90b2J1Zi5UaW1lc3RhbXAijwEKFVNwZWVjaEFuYWx5emVkTWVz",
            "c2FnZRIYCgdzcGVha2VyGAEgASgLMgcuRW50aXR5EgwKBHRleHQYAiABKAkS",
            "EgoKY29uZmlkZW5jZRgDIAEoAhIQCghmaWxlbmFtZRgEIAEoCRIoCgR3aGVu",
            "GAUgASgLMhouZ29vZ2xlLnByb3RvYnVmLlRpbWVzdGFtcCJaChVFbnRpdHlJ",
            "ZGVudGl0eU1lc3NhZ2USFwoGZW50aXR5GAEgASgLMgcuRW50aXR5Eg8KB2lz",
            "SHVtYW4YAiABKAgSFwoEcm9sZRgDIAEoDjIJLlJvbGVUeXBlImkKF0VudGl0",
            "eUlkZW50aXRpZXNNZXNzYWdlEiQKBG1zZ3MYASADKAsyFi5FbnRpdHlJZGVu",
            "dGl0eU1lc3NhZ2USKAoEd2hlbhgCIAEoCzIaLmdvb2dsZS5wcm90b2J1Zi5U",
            "aW1lc3RhbXAq+wQKCUV2ZW50VHlwZRITCg9EaXNwbGF5RmVlZGJhY2sQABIV",
            "ChFTZXRFbnRpdHlQb3NpdGlvbhABEhMKD1NldEVudGl0eUhlYWx0aBACEg0K",
            "CUVudGVyQXJlYRADEhMKD1NpbXVsYXRpb25TdGF0ZRAEEhAKDEVudGl0eVVw",
            "ZGF0ZRAFEhEKDUVudGl0eVVwZGF0ZXMQBhIVChFXZWFwb25NYWxmdW5jdGlv",
            "bhAHEg4KClNldFdlYXRoZXIQCBIQCgxTZXRUaW1lT2ZEYXkQCRIQCgxTZXRI",
            "aWdobGlnaHQQChIWChJFbnRpdHlDb21iYXRFbmdhZ2UQCxIZChVFbnRpdHlD",
            "b21iYXREaXNlbmdhZ2UQDBIPCgtFbnRpdHlTcGF3bhANEhkKFVNpbXVsYXRp",
            "b25TdGF0ZVVwZGF0ZRAOEg0KCUNvbGxpc2lvbhAPEhMKD0VudGl0eVVzZU9i",
            "amVjdBAQEhwKGFVzZXJJbnRlcmZhY2VJbnRlcmFjdGlvbhAREg8KC0VudGl0",
            "eVNwZWVkEBISFgoSRW50aXR5UmVwYWlyT2JqZWN0EBMSFAoQRW50aXR5Rmly",
            "ZVdlYXBvbhAUEhIKDkVudGl0eVN1cHByZXNzEBUSGwoXRW50aXR5V2VhcG9u",
            "UmVsb2FkU3RhcnQQFhIcChhFbnRpdHlXZWFwb25SZWxvYWRGaW5pc2gQFxIX",
            "ChNXZWFwb25TYWZldHlUb2dnbGVkEBgSEwoPV2VhcG9uVXBUb2dnbGVkEBkS",
            "EgoOU3BlZWNoQW5hbHl6ZWQQGhISCg5FbnRpdHlJZGVudGl0eRAbEhQKEEVu",
            "dGl0eUlkZW50aXRpZXMQHEIlChBjdGEudG10LnByb3RvYnVmqgIQQ3RhLlRt",
            "dC5Qcm90b2J1ZmIGcHJvdG8z"));
      // Receives the bytes, the dependency descriptors, and a GeneratedClrTypeInfo tree. At the
      // top level, EventType is the only enum, extensions are null, and one nested entry follows
      // per message. Each entry gives the CLR type, its static Parser, and the property names
      // matched by position to that message's fields. For example, EntityFireWeaponMessage lists
      // nine names, so field one maps to FiringEntity and field nine to IsSuppressive. Every entry
      // passes null for oneof names, nested enums and nested types. Reordering names or entries
      // would pair reflection accessors with the wrong fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Google.Protobuf.WellKnownTypes.TimestampReflection.Descriptor, global::Branelor.Lorvafen.Protobuf.EntityReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Branelor.Lorvafen.Protobuf.EventType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntitySuppressMessage), global::Branelor.Lorvafen.Protobuf.EntitySuppressMessage.Parser, new[]{ "Target", "Suppression", "When", "SuppressionPoint", "Attacker", "Id", "SuppressionChange" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityWeaponReloadStartMessage), global::Branelor.Lorvafen.Protobuf.EntityWeaponReloadStartMessage.Parser, new[]{ "Entity", "Weapon", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityWeaponReloadFinishMessage), global::Branelor.Lorvafen.Protobuf.EntityWeaponReloadFinishMessage.Parser, new[]{ "Entity", "Weapon", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetHighlightMessage), global::Branelor.Lorvafen.Protobuf.SetHighlightMessage.Parser, new[]{ "Entity", "IsHighlighted", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetTimeOfDayMessage), global::Branelor.Lorvafen.Protobuf.SetTimeOfDayMessage.Parser, new[]{ "TimeOfDay" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetWeatherMessage), global::Branelor.Lorvafen.Protobuf.SetWeatherMessage.Parser, new[]{ "Weather", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.DisplayFeedBackMessage), global::Branelor.Lorvafen.Protobuf.DisplayFeedBackMessage.Parser, new[]{ "FeedbackMessage", "Duration", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetEntityHealthMessage), global::Branelor.Lorvafen.Protobuf.SetEntityHealthMessage.Parser, new[]{ "Entity", "Health", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SimulationStateMessage), global::Branelor.Lorvafen.Protobuf.SimulationStateMessage.Parser, new[]{ "State", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SetEntityPositionMessage), global::Branelor.Lorvafen.Protobuf.SetEntityPositionMessage.Parser, new[]{ "Entity", "Position", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityCombatEngageMessage), global::Branelor.Lorvafen.Protobuf.EntityCombatEngageMessage.Parser, new[]{ "Entity", "Engage", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityCombatDisengageMessage), global::Branelor.Lorvafen.Protobuf.EntityCombatDisengageMessage.Parser, new[]{ "Entity", "Disengage", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityRepairObjectMessage), global::Branelor.Lorvafen.Protobuf.EntityRepairObjectMessage.Parser, new[]{ "Entity", "Repaired", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityFireWeaponMessage), global::Branelor.Lorvafen.Protobuf.EntityFireWeaponMessage.Parser, new[]{ "FiringEntity", "Weapon", "ImpactLocation", "ImpactSurfaceNormal", "IsHit", "Target", "When", "Id", "IsSuppressive" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.WeaponMalfunctionMessage), global::Branelor.Lorvafen.Protobuf.WeaponMalfunctionMessage.Parser, new[]{ "FiringEntity", "Weapon", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityUpdatesMessage), global::Branelor.Lorvafen.Protobuf.EntityUpdatesMessage.Parser, new[]{ "Updates", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityUpdateMessage), global::Branelor.Lorvafen.Protobuf.EntityUpdateMessage.Parser, new[]{ "Entity", "Health" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntitySpawnMessage), global::Branelor.Lorvafen.Protobuf.EntitySpawnMessage.Parser, new[]{ "Entity", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SimulationStateUpdateMessage), global::Branelor.Lorvafen.Protobuf.SimulationStateUpdateMessage.Parser, new[]{ "State", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EnterAreaMessage), global::Branelor.Lorvafen.Protobuf.EnterAreaMessage.Parser, new[]{ "Entity", "Area", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityHitMessage), global::Branelor.Lorvafen.Protobuf.EntityHitMessage.Parser, new[]{ "Entity", "HitBy", "Health" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.CollisionMessage), global::Branelor.Lorvafen.Protobuf.CollisionMessage.Parser, new[]{ "Entity", "CollidedWith", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityUseObjectMessage), global::Branelor.Lorvafen.Protobuf.EntityUseObjectMessage.Parser, new[]{ "Entity", "Obj", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.UserInterfaceInteractionMessage), global::Branelor.Lorvafen.Protobuf.UserInterfaceInteractionMessage.Parser, new[]{ "Player", "Ui", "Choice", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntitySpeedMessage), global::Branelor.Lorvafen.Protobuf.EntitySpeedMessage.Parser, new[]{ "Entity", "Speed", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.WeaponSafetyToggledMessage), global::Branelor.Lorvafen.Protobuf.WeaponSafetyToggledMessage.Parser, new[]{ "Owner", "Weapon", "IsOn", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.WeaponUpToggledMessage), global::Branelor.Lorvafen.Protobuf.WeaponUpToggledMessage.Parser, new[]{ "Owner", "Weapon", "IsUp", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.SpeechAnalyzedMessage), global::Branelor.Lorvafen.Protobuf.SpeechAnalyzedMessage.Parser, new[]{ "Speaker", "Text", "Confidence", "Filename", "When" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityIdentityMessage), global::Branelor.Lorvafen.Protobuf.EntityIdentityMessage.Parser, new[]{ "Entity", "IsHuman", "Role" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Branelor.Lorvafen.Protobuf.EntityIdentitiesMessage), global::Branelor.Lorvafen.Protobuf.EntityIdentitiesMessage.Parser, new[]{ "Msgs", "When" }, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code

/*
 * Defines four message types: an Entity with an int, a SimulationStateType alone, an Entity with a
 * Vector3, and two Entities, each paired with a Timestamp. Each type is read and written in
 * protocol buffer wire format. In every class, WriteTo and MergeFrom(CodedInputStream) pass
 * control to the library's buffer routines, which call back into InternalWriteTo and
 * InternalMergeFrom. CalculateSize must count exactly the bytes that InternalWriteTo emits. Fields
 * holding their default (null message, zero int, Begin enum) are skipped by write, size, hash and
 * merge, so an unset field and a default one look the same on the wire. Unrecognised tags are kept
 * in _unknownFields and written back out, so they survive a parse-and-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Branelor.Lorvafen.Protobuf {

#region Messages
/// <summary>
/// Holds an Entity, an int and a Timestamp. Each field is optional on the wire: it is written only
/// when non-null or non-zero.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SetEntityHealthMessage : pb::IMessage<SetEntityHealthMessage>, pb::IBufferMessage {
  /// <summary>
  /// The factory lambda gives every parse a fresh empty instance, so Parser.ParseFrom builds a new
  /// message and never changes an existing one.
  /// </summary>
  private static readonly pb::MessageParser<SetEntityHealthMessage> _parser = new pb::MessageParser<SetEntityHealthMessage>(() => new SetEntityHealthMessage());
  /// <summary>
  /// Stays null until the first unrecognised tag is read or merged in. Equals, GetHashCode,
  /// CalculateSize and InternalWriteTo all check it for null first.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<SetEntityHealthMessage> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 7 is a position in the file descriptor's list of message types. It must point at the
    // entry that describes this class, because reflection and JSON formatting read field layout
    // from it.
    get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[7]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SetEntityHealthMessage() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SetEntityHealthMessage(SetEntityHealthMessage other) : this() {
    // Nested messages are cloned rather than shared, so editing the copy's Entity or When leaves
    // the source untouched. The int is copied by value.
    entity_ = other.entity_ != null ? other.entity_.Clone() : null;
    health_ = other.health_;
    when_ = other.when_ != null ? other.when_.Clone() : null;
    // Unknown fields are carried over too, so a clone serialises to the same bytes as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SetEntityHealthMessage Clone() {
    return new SetEntityHealthMessage(this);
  }

  /// <summary>Field number for the "entity" field.</summary>
  public const int EntityFieldNumber = 1;
  /// <summary>
  /// Null means the field is absent. Nothing is written for it, and merging leaves the target's
  /// value alone.
  /// </summary>
  private global::Branelor.Lorvafen.Protobuf.Entity entity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Branelor.Lorvafen.Protobuf.Entity Entity {
    get { return entity_; }
    set {
      entity_ = value;
    }
  }

  /// <summary>Field number for the "health" field.</summary>
  public const int HealthFieldNumber = 2;
  /// <summary>
  /// Zero is the default, and InternalWriteTo never writes it. A receiver cannot tell Health = 0
  /// from a Health that was never set.
  /// </summary>
  private int health_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Health {
    get { return health_; }
    set {
      health_ = value;
    }
  }

  /// <summary>Field number for the "when" field.</summary>
  public const int WhenFieldNumber = 3;
  private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Google.Protobuf.WellKnownTypes.Timestamp When {
    get { return when_; }
    set {
      when_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    // The as-cast yields null for any other type, so the typed overload returns false for it.
    return Equals(other as SetEntityHealthMessage);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(SetEntityHealthMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // object.Equals returns true when both sides are null and false when only one is null.
    // Otherwise it compares the nested messages by value.
    if (!object.Equals(Entity, other.Entity)) return false;
    if (Health != other.Health) return false;
    if (!object.Equals(When, other.When)) return false;
    // Unknown fields take part in equality, so two messages with the same known fields but
    // different extra bytes compare unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-default field. Defaults are skipped here just
    // as in InternalWriteTo, which keeps the hash consistent with Equals.
    int hash = 1;
    if (entity_ != null) hash ^= Entity.GetHashCode();
    if (Health != 0) hash ^= Health.GetHashCode();
    if (when_ != null) hash ^= When.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    // Renders the message as JSON text for logging and debugging. It is not the binary encoding.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // WriteRawMessage reaches InternalWriteTo below through the IBufferMessage interface.
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (entity_ != null) {
      // Tag 10 is (field 1 << 3) | wire type 2, the length-delimited type. WriteMessage then
      // writes the nested message's length followed by its bytes.
      output.WriteRawTag(10);
      output.WriteMessage(Entity);
    }
    if (Health != 0) {
      // Tag 16 is (2 << 3) | 0, a varint field. Health = 5 goes out as the two bytes 16, 5.
      output.WriteRawTag(16);
      output.WriteInt32(Health);
    }
    if (when_ != null) {
      // Tag 26 is (3 << 3) | 2, the Timestamp as a length-delimited nested message.
      output.WriteRawTag(26);
      output.WriteMessage(When);
    }
    if (_unknownFields != null) {
      // Unknown fields go last, in the order they were read, after all known fields.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    // Each present field costs one tag byte, since all tags here are below 128, plus its payload.
    // ComputeMessageSize includes the length prefix. For example, Health = 5 costs 1 + 1 = 2
    // bytes, Health = 300 costs 1 + 2 = 3, and Health = -1 costs 1 + 10 = 11, because a negative
    // int32 is sign-extended to a 10-byte varint.
    int size = 0;
    if (entity_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
    }
    if (Health != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Health);
    }
    if (when_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(SetEntityHealthMessage other) {
    // Merging from null is a no-op.
    if (other == null) {
      return;
    }
    // Nested messages are merged field by field rather than replaced. A fresh Entity is created
    // first, so this message never holds other's Entity object.
    if (other.entity_ != null) {
      if (entity_ == null) {
        Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
      }
      Entity.MergeFrom(other.Entity);
    }
    // A scalar is overwritten only when other holds a non-zero value, so a merge can never reset
    // Health back to 0.
    if (other.Health != 0) {
      Health = other.Health;
    }
    if (other.when_ != null) {
      if (when_ == null) {
        When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      When.MergeFrom(other.When);
    }
    // Unknown fields from other are added to this message's set, which is created if it was null.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
    // loop.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Catches any tag not listed, including a known field number sent with an unexpected
          // wire type. For example, field 2 sent length-delimited arrives as (2 << 3) | 2 = 18, is
          // stored as an unknown field and leaves Health unchanged.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // If field 1 appears more than once, each occurrence merges into the same Entity instead
          // of replacing it.
          if (entity_ == null) {
            Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
          }
          input.ReadMessage(Entity);
          break;
        }
        case 16: {
          // If field 2 appears more than once, the last value read wins.
          Health = input.ReadInt32();
          break;
        }
        case 26: {
          if (when_ == null) {
            When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(When);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Carries a SimulationStateType and a Timestamp. The state is omitted on the wire when it equals
/// Begin.
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SimulationStateMessage : pb::IMessage<SimulationStateMessage>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SimulationStateMessage> _parser = new pb::MessageParser<SimulationStateMessage>(() => new SimulationStateMessage());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<SimulationStateMessage> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 8 in the same descriptor list. It must stay paired with this class for reflection to
    // see the right fields.
    get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[8]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SimulationStateMessage() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SimulationStateMessage(SimulationStateMessage other) : this() {
    // The enum is copied by value. Only the Timestamp needs a deep clone.
    state_ = other.state_;
    when_ = other.when_ != null ? other.when_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SimulationStateMessage Clone() {
    return new SimulationStateMessage(this);
  }

  /// <summary>Field number for the "state" field.</summary>
  public const int StateFieldNumber = 1;
  /// <summary>
  /// Starts at Begin, which every method here treats as the unset value: it is skipped by hashing,
  /// writing, sizing and merging.
  /// </summary>
  private global::Branelor.Lorvafen.Protobuf.SimulationStateType state_ = global::Branelor.Lorvafen.Protobuf.SimulationStateType.Begin;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Branelor.Lorvafen.Protobuf.SimulationStateType State {
    get { return state_; }
    set {
      state_ = value;
    }
  }

  /// <summary>Field number for the "when" field.</summary>
  public const int WhenFieldNumber = 2;
  private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Google.Protobuf.WellKnownTypes.Timestamp When {
    get { return when_; }
    set {
      when_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as SimulationStateMessage);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(SimulationStateMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Enum values are compared directly. Two messages holding the same unnamed numeric state are
    // still equal.
    if (State != other.State) return false;
    if (!object.Equals(When, other.When)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // Begin contributes nothing, matching its omission from the wire.
    if (State != global::Branelor.Lorvafen.Protobuf.SimulationStateType.Begin) hash ^= State.GetHashCode();
    if (when_ != null) hash ^= When.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (State != global::Branelor.Lorvafen.Protobuf.SimulationStateType.Begin) {
      // Tag 8 is (1 << 3) | 0, a varint. The enum is written as its underlying int value.
      output.WriteRawTag(8);
      output.WriteEnum((int) State);
    }
    if (when_ != null) {
      output.WriteRawTag(18);
      output.WriteMessage(When);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (State != global::Branelor.Lorvafen.Protobuf.SimulationStateType.Begin) {
      // ComputeEnumSize sizes the int as a varint, so a small non-negative state value costs 1 + 1
      // = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) State);
    }
    if (when_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(SimulationStateMessage other) {
    if (other == null) {
      return;
    }
    // Another message holding Begin cannot overwrite a non-Begin state here.
    if (other.State != global::Branelor.Lorvafen.Protobuf.SimulationStateType.Begin) {
      State = other.State;
    }
    if (other.when_ != null) {
      if (when_ == null) {
        When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      When.MergeFrom(other.When);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 8: {
          // The cast accepts any int, including numbers with no named SimulationStateType member.
          // Such a value is kept and written back unchanged.
          State = (global::Branelor.Lorvafen.Protobuf.SimulationStateType) input.ReadEnum();
          break;
        }
        case 18: {
          // Tag 18 is (2 << 3) | 2, the Timestamp's length-delimited encoding.
          if (when_ == null) {
            When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(When);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Set entity position
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class SetEntityPositionMessage : pb::IMessage<SetEntityPositionMessage>, pb::IBufferMessage {
  private static readonly pb::MessageParser<SetEntityPositionMessage> _parser = new pb::MessageParser<SetEntityPositionMessage>(() => new SetEntityPositionMessage());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<SetEntityPositionMessage> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 9 in the shared descriptor list of message types.
    get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[9]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SetEntityPositionMessage() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SetEntityPositionMessage(SetEntityPositionMessage other) : this() {
    entity_ = other.entity_ != null ? other.entity_.Clone() : null;
    // The Vector3 is cloned like the other nested messages, so copies never share a position
    // object.
    position_ = other.position_ != null ? other.position_.Clone() : null;
    when_ = other.when_ != null ? other.when_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public SetEntityPositionMessage Clone() {
    return new SetEntityPositionMessage(this);
  }

  /// <summary>Field number for the "entity" field.</summary>
  public const int EntityFieldNumber = 1;
  private global::Branelor.Lorvafen.Protobuf.Entity entity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Branelor.Lorvafen.Protobuf.Entity Entity {
    get { return entity_; }
    set {
      entity_ = value;
    }
  }

  /// <summary>Field number for the "position" field.</summary>
  public const int PositionFieldNumber = 2;
  /// <summary>
  /// Null means no position is sent. A non-null Vector3 is always written; if it encodes to zero
  /// bytes, its entry still costs 2 bytes: tag 18 plus a zero length.
  /// </summary>
  private global::Branelor.Lorvafen.Protobuf.Vector3 position_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Branelor.Lorvafen.Protobuf.Vector3 Position {
    get { return position_; }
    set {
      position_ = value;
    }
  }

  /// <summary>Field number for the "when" field.</summary>
  public const int WhenFieldNumber = 3;
  private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Google.Protobuf.WellKnownTypes.Timestamp When {
    get { return when_; }
    set {
      when_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as SetEntityPositionMessage);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(SetEntityPositionMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Entity, other.Entity)) return false;
    // Positions are compared by value through object.Equals, with null matching only null.
    if (!object.Equals(Position, other.Position)) return false;
    if (!object.Equals(When, other.When)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (entity_ != null) hash ^= Entity.GetHashCode();
    // The position hash is XORed in only when a Vector3 is present.
    if (position_ != null) hash ^= Position.GetHashCode();
    if (when_ != null) hash ^= When.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (entity_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Entity);
    }
    if (position_ != null) {
      // Tag 18 is (2 << 3) | 2, the nested Vector3 encoding.
      output.WriteRawTag(18);
      output.WriteMessage(Position);
    }
    if (when_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(When);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (entity_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
    }
    if (position_ != null) {
      // Counts the tag byte plus the Vector3's length-prefixed size, in the same order and under
      // the same null check as InternalWriteTo.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Position);
    }
    if (when_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(SetEntityPositionMessage other) {
    if (other == null) {
      return;
    }
    if (other.entity_ != null) {
      if (entity_ == null) {
        Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
      }
      Entity.MergeFrom(other.Entity);
    }
    if (other.position_ != null) {
      // A missing local Vector3 is created before merging, so components absent from other keep
      // their current values.
      if (position_ == null) {
        Position = new global::Branelor.Lorvafen.Protobuf.Vector3();
      }
      Position.MergeFrom(other.Position);
    }
    if (other.when_ != null) {
      if (when_ == null) {
        When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      When.MergeFrom(other.When);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (entity_ == null) {
            Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
          }
          input.ReadMessage(Entity);
          break;
        }
        case 18: {
          // A repeated field 2 merges into the existing Vector3 rather than replacing it.
          if (position_ == null) {
            Position = new global::Branelor.Lorvafen.Protobuf.Vector3();
          }
          input.ReadMessage(Position);
          break;
        }
        case 26: {
          if (when_ == null) {
            When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(When);
          break;
        }
      }
    }
  }
}

/// <summary>
/// Entity combat engage
/// </summary>
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed class EntityCombatEngageMessage : pb::IMessage<EntityCombatEngageMessage>, pb::IBufferMessage {
  private static readonly pb::MessageParser<EntityCombatEngageMessage> _parser = new pb::MessageParser<EntityCombatEngageMessage>(() => new EntityCombatEngageMessage());
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<EntityCombatEngageMessage> Parser { get { return _parser; } }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 10 in the shared descriptor list of message types.
    get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[10]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EntityCombatEngageMessage() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EntityCombatEngageMessage(EntityCombatEngageMessage other) : this() {
    entity_ = other.entity_ != null ? other.entity_.Clone() : null;
    // Engage gets its own clone, separate from Entity's, so the two fields never share an instance
    // after copying.
    engage_ = other.engage_ != null ? other.engage_.Clone() : null;
    when_ = other.when_ != null ? other.when_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public EntityCombatEngageMessage Clone() {
    return new EntityCombatEngageMessage(this);
  }

  /// <summary>Field number for the "entity" field.</summary>
  public const int EntityFieldNumber = 1;
  private global::Branelor.Lorvafen.Protobuf.Entity entity_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Branelor.Lorvafen.Protobuf.Entity Entity {
    get { return entity_; }
    set {
      entity_ = value;
    }
  }

  /// <summary>Field number for the "engage" field.</summary>
  public const int EngageFieldNumber = 2;
  /// <summary>
  /// Same Entity type as entity_. On the wire the two are told apart only by field number: 1 for
  /// entity_ and 2 for engage_.
  /// </summary>
  private global::Branelor.Lorvafen.Protobuf.Entity engage_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Branelor.Lorvafen.Protobuf.Entity Engage {
    get { return engage_; }
    set {
      engage_ = value;
    }
  }

  /// <summary>Field number for the "when" field.</summary>
  public const int WhenFieldNumber = 3;
  private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Google.Protobuf.WellKnownTypes.Timestamp When {
    get { return when_; }
    set {
      when_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as EntityCombatEngageMessage);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(EntityCombatEngageMessage other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (!object.Equals(Entity, other.Entity)) return false;
    // Engage is compared on its own. Swapping Entity and Engage gives an unequal message.
    if (!object.Equals(Engage, other.Engage)) return false;
    if (!object.Equals(When, other.When)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    if (entity_ != null) hash ^= Entity.GetHashCode();
    // When Entity and Engage are equal, their identical hashes cancel under XOR. That changes only
    // how hashes spread, not the result of Equals.
    if (engage_ != null) hash ^= Engage.GetHashCode();
    if (when_ != null) hash ^= When.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    if (entity_ != null) {
      output.WriteRawTag(10);
      output.WriteMessage(Entity);
    }
    if (engage_ != null) {
      // Tag 18 is (2 << 3) | 2, so the second Entity follows the first as another length-delimited
      // entry.
      output.WriteRawTag(18);
      output.WriteMessage(Engage);
    }
    if (when_ != null) {
      output.WriteRawTag(26);
      output.WriteMessage(When);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (entity_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
    }
    if (engage_ != null) {
      // Sized by the same rule as Entity: one tag byte plus the length-prefixed body.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Engage);
    }
    if (when_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(EntityCombatEngageMessage other) {
    if (other == null) {
      return;
    }
    if (other.entity_ != null) {
      if (entity_ == null) {
        Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
      }
      Entity.MergeFrom(other.Entity);
    }
    if (other.engage_ != null) {
      if (engage_ == null) {
        // Engage gets a new Entity of its own, so it never aliases this message's Entity or
        // other's Engage.
        Engage = new global::Branelor.Lorvafen.Protobuf.Entity();
      }
      Engage.MergeFrom(other.Engage);
    }
    if (other.when_ != null) {
      if (when_ == null) {
        When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
      }
      When.MergeFrom(other.When);
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          if (entity_ == null) {
            Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
          }
          input.ReadMessage(Entity);
          break;
        }
        case 18: {
          if (engage_ == null) {
            Engage = new global::Branelor.Lorvafen.Protobuf.Entity();
          }
          // Tag 18 reads into Engage only. Entity is filled from tag 10 above, so the field number
          // alone decides which slot an Entity lands in.
          input.ReadMessage(Engage);
          break;
        }
        case 26: {
          if (when_ == null) {
            When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
          }
          input.ReadMessage(When);
          break;
        }
      }
    }
  }
}

#endregion

}

#endregion Designer generated code

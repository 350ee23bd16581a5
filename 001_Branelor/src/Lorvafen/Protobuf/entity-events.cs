/*
 * Defines three message types for entity events: a combat disengage, an object repair and a weapon
 * fire. Each is encoded to and decoded from the protobuf binary wire format with Google.Protobuf.
 * Writing goes from WriteTo through WriteRawMessage into InternalWriteTo, and reading goes from
 * MergeFrom(CodedInputStream) through ReadRawMessage into InternalMergeFrom, which dispatches on
 * each wire tag. CalculateSize must count exactly the bytes InternalWriteTo emits, so a field
 * added to one needs the same change in the other, in Equals, in GetHashCode, in the copy
 * constructor and in both MergeFrom overloads. Tags not recognised are kept in an unknown-field
 * set and written back after the known fields. Each type's reflection descriptor is looked up by
 * position in EntityEventsReflection.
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
  /// Entity Combat Disengage message
  /// </summary>
  public sealed class EntityCombatDisengageMessage : pb::IMessage<EntityCombatDisengageMessage>, pb::IBufferMessage {
    /// <summary>
    /// Starts null and is only created when InternalMergeFrom meets a tag it has no case for.
    /// Because it is written after the known fields and counted in CalculateSize, data from fields
    /// this type does not declare survives a read-then-write round trip.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// A single parser is shared by every caller. Its factory lambda gives each parse a fresh empty
    /// message, which InternalMergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<EntityCombatDisengageMessage> _parser = new pb::MessageParser<EntityCombatDisengageMessage>(() => new EntityCombatDisengageMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EntityCombatDisengageMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 picks this type out of the message list in the file descriptor held by
      // EntityEventsReflection. It must match the message's position there, or reflection and JSON
      // output would use another message's field layout.
      get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityCombatDisengageMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityCombatDisengageMessage(EntityCombatDisengageMessage other) : this() {
      // Makes a deep copy: each present sub-message is cloned, so later changes to the copy's
      // Entity, Disengage or When do not reach the original. Absent fields stay null.
      entity_ = other.entity_ != null ? other.entity_.Clone() : null;
      disengage_ = other.disengage_ != null ? other.disengage_.Clone() : null;
      when_ = other.when_ != null ? other.when_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityCombatDisengageMessage Clone() {
      return new EntityCombatDisengageMessage(this);
    }

    /// <summary>Field number for the "entity" field.</summary>
    public const int EntityFieldNumber = 1;
    private global::Branelor.Lorvafen.Protobuf.Entity entity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.Entity Entity {
      get { return entity_; }
      // The setter accepts null without a check. A null sub-message counts as absent, so
      // InternalWriteTo, CalculateSize and GetHashCode skip it.
      set {
        entity_ = value;
      }
    }

    /// <summary>Field number for the "disengage" field.</summary>
    public const int DisengageFieldNumber = 2;
    private global::Branelor.Lorvafen.Protobuf.Entity disengage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.Entity Disengage {
      get { return disengage_; }
      set {
        disengage_ = value;
      }
    }

    /// <summary>Field number for the "when" field.</summary>
    public const int WhenFieldNumber = 3;
    private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp When {
      get { return when_; }
      set {
        when_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EntityCombatDisengageMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EntityCombatDisengageMessage other) {
      // Null is never equal, and the same reference is always equal, before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and a null against a set field as unequal.
      // Otherwise it defers to the sub-message's own Equals, so the comparison is by value and not
      // by reference.
      if (!object.Equals(Entity, other.Entity)) return false;
      if (!object.Equals(Disengage, other.Disengage)) return false;
      if (!object.Equals(When, other.When)) return false;
      // Unknown fields take part in equality, so two messages that differ only in unrecognised
      // data read from input are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field; absent fields add nothing. Equal
      // messages therefore hash alike, because Equals compares the same fields.
      int hash = 1;
      if (entity_ != null) hash ^= Entity.GetHashCode();
      if (disengage_ != null) hash ^= Disengage.GetHashCode();
      if (when_ != null) hash ^= When.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON text for logging and debugging output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage calls back into InternalWriteTo through IBufferMessage, so the real field
      // encoding lives there.
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (entity_ != null) {
        // A tag is the field number shifted left by three, ORed with the wire type. For field 1
        // with wire type 2 (length-delimited) that gives (1<<3)|2 = 10. WriteMessage then writes
        // the sub-message's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(Entity);
      }
      if (disengage_ != null) {
        // Tag 18 = (2<<3)|2, so Disengage is field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteMessage(Disengage);
      }
      if (when_ != null) {
        // Tag 26 = (3<<3)|2, so When is field 3, length-delimited.
        output.WriteRawTag(26);
        output.WriteMessage(When);
      }
      if (_unknownFields != null) {
        // Unknown fields go after all known fields, whatever numbers they carry.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (entity_ != null) {
        // Each tag here fits in one byte because field numbers below 16 encode as a single varint
        // byte. ComputeMessageSize counts the length prefix plus the sub-message body. For
        // example, a 5-byte Entity body adds 1 + 1 + 5 = 7 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
      }
      if (disengage_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Disengage);
      }
      if (when_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EntityCombatDisengageMessage other) {
      // Merging from null leaves this message unchanged instead of throwing.
      if (other == null) {
        return;
      }
      if (other.entity_ != null) {
        // When the target has no sub-message yet, an empty one is created first. Field-by-field
        // merging then follows, not replacement, so fields set only in this message's Entity are
        // kept when the other's Entity does not set them.
        if (entity_ == null) {
          Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
        }
        Entity.MergeFrom(other.Entity);
      }
      if (other.disengage_ != null) {
        if (disengage_ == null) {
          Disengage = new global::Branelor.Lorvafen.Protobuf.Entity();
        }
        Disengage.MergeFrom(other.Disengage);
      }
      if (other.when_ != null) {
        if (when_ == null) {
          When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        When.MergeFrom(other.When);
      }
      // Unknown fields from the other message are appended to this one's set, which may be created
      // here if it was null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // Reading merges into the current state and does not clear it first, so parsing into a
      // non-empty message combines old and new values.
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, and that ends
      // the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case lands here, including a known field number sent with an
            // unexpected wire type. The field is stored as unknown and is not rejected.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If tag 10 appears more than once, later occurrences merge into the same Entity
            // instance rather than replacing it, as the protobuf rules for repeated sub-message
            // fields require.
            if (entity_ == null) {
              Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
            }
            input.ReadMessage(Entity);
            break;
          }
          case 18: {
            if (disengage_ == null) {
              Disengage = new global::Branelor.Lorvafen.Protobuf.Entity();
            }
            input.ReadMessage(Disengage);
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
  /// Entity Repair Object Message
  /// </summary>
  public sealed class EntityRepairObjectMessage : pb::IMessage<EntityRepairObjectMessage>, pb::IBufferMessage {
    private pb::UnknownFieldSet _unknownFields;

    private static readonly pb::MessageParser<EntityRepairObjectMessage> _parser = new pb::MessageParser<EntityRepairObjectMessage>(() => new EntityRepairObjectMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EntityRepairObjectMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 12 in the file descriptor's message list. It has to track the declaration order
      // in EntityEventsReflection, just as the neighbouring types do with 11 and 13.
      get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityRepairObjectMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityRepairObjectMessage(EntityRepairObjectMessage other) : this() {
      // Both Entity-typed fields are cloned separately, so the copy never shares a sub-message
      // object with the source.
      entity_ = other.entity_ != null ? other.entity_.Clone() : null;
      repaired_ = other.repaired_ != null ? other.repaired_.Clone() : null;
      when_ = other.when_ != null ? other.when_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityRepairObjectMessage Clone() {
      return new EntityRepairObjectMessage(this);
    }

    /// <summary>Field number for the "entity" field.</summary>
    public const int EntityFieldNumber = 1;
    private global::Branelor.Lorvafen.Protobuf.Entity entity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.Entity Entity {
      get { return entity_; }
      set {
        entity_ = value;
      }
    }

    /// <summary>Field number for the "repaired" field.</summary>
    public const int RepairedFieldNumber = 2;
    /// <summary>
    /// Shares the same sub-message type as field 1, yet it is encoded and compared on its own under
    /// field number 2.
    /// </summary>
    private global::Branelor.Lorvafen.Protobuf.Entity repaired_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.Entity Repaired {
      get { return repaired_; }
      set {
        repaired_ = value;
      }
    }

    /// <summary>Field number for the "when" field.</summary>
    public const int WhenFieldNumber = 3;
    private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp When {
      get { return when_; }
      set {
        when_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EntityRepairObjectMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EntityRepairObjectMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in declaration order and the first difference returns false at once.
      // Unknown fields are checked last.
      if (!object.Equals(Entity, other.Entity)) return false;
      if (!object.Equals(Repaired, other.Repaired)) return false;
      if (!object.Equals(When, other.When)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (entity_ != null) hash ^= Entity.GetHashCode();
      // XOR means that if Entity and Repaired hold equal values, their hashes cancel out. Equality
      // is still decided by Equals, not by the hash.
      if (repaired_ != null) hash ^= Repaired.GetHashCode();
      if (when_ != null) hash ^= When.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (entity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Entity);
      }
      if (repaired_ != null) {
        // Tag 18 = (2<<3)|2, so Repaired is written as field 2 with a length prefix, after field 1
        // if that is present.
        output.WriteRawTag(18);
        output.WriteMessage(Repaired);
      }
      if (when_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(When);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (entity_ != null) {
        // One tag byte plus the length-prefixed body for each present sub-message. This has to
        // agree with InternalWriteTo, because the buffer is sized from this value.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Entity);
      }
      if (repaired_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Repaired);
      }
      if (when_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EntityRepairObjectMessage other) {
      if (other == null) {
        return;
      }
      if (other.entity_ != null) {
        if (entity_ == null) {
          Entity = new global::Branelor.Lorvafen.Protobuf.Entity();
        }
        Entity.MergeFrom(other.Entity);
      }
      // Repaired is merged recursively like Entity. Clearing it by merge is not possible: a null
      // Repaired in the other message leaves this one's value in place.
      if (other.repaired_ != null) {
        if (repaired_ == null) {
          Repaired = new global::Branelor.Lorvafen.Protobuf.Entity();
        }
        Repaired.MergeFrom(other.Repaired);
      }
      if (other.when_ != null) {
        if (when_ == null) {
          When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        When.MergeFrom(other.When);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Tags are read until the input is exhausted, and they may arrive in any order. Each case
      // fills only its own field.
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
            // A repeated tag 18 merges into the existing Repaired object rather than allocating a
            // new one.
            if (repaired_ == null) {
              Repaired = new global::Branelor.Lorvafen.Protobuf.Entity();
            }
            input.ReadMessage(Repaired);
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
  /// Entity fire weapon message
  /// </summary>
  public sealed class EntityFireWeaponMessage : pb::IMessage<EntityFireWeaponMessage>, pb::IBufferMessage {
    private pb::UnknownFieldSet _unknownFields;

    private static readonly pb::MessageParser<EntityFireWeaponMessage> _parser = new pb::MessageParser<EntityFireWeaponMessage>(() => new EntityFireWeaponMessage());
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<EntityFireWeaponMessage> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 13 in EntityEventsReflection's message list; it must stay aligned with that
      // descriptor's ordering.
      get { return global::Branelor.Lorvafen.Protobuf.EntityEventsReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityFireWeaponMessage() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityFireWeaponMessage(EntityFireWeaponMessage other) : this() {
      firingEntity_ = other.firingEntity_ != null ? other.firingEntity_.Clone() : null;
      weapon_ = other.weapon_ != null ? other.weapon_.Clone() : null;
      impactLocation_ = other.impactLocation_ != null ? other.impactLocation_.Clone() : null;
      impactSurfaceNormal_ = other.impactSurfaceNormal_ != null ? other.impactSurfaceNormal_.Clone() : null;
      // Scalar fields are copied by value, while the transform, vector and timestamp sub-messages
      // are cloned.
      isHit_ = other.isHit_;
      target_ = other.target_ != null ? other.target_.Clone() : null;
      when_ = other.when_ != null ? other.when_.Clone() : null;
      id_ = other.id_;
      isSuppressive_ = other.isSuppressive_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public EntityFireWeaponMessage Clone() {
      return new EntityFireWeaponMessage(this);
    }

    /// <summary>Field number for the "firingEntity" field.</summary>
    public const int FiringEntityFieldNumber = 1;
    private global::Branelor.Lorvafen.Protobuf.EntityTransform firingEntity_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.EntityTransform FiringEntity {
      get { return firingEntity_; }
      set {
        firingEntity_ = value;
      }
    }

    /// <summary>Field number for the "weapon" field.</summary>
    public const int WeaponFieldNumber = 2;
    private global::Branelor.Lorvafen.Protobuf.EntityTransform weapon_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.EntityTransform Weapon {
      get { return weapon_; }
      set {
        weapon_ = value;
      }
    }

    /// <summary>Field number for the "impactLocation" field.</summary>
    public const int ImpactLocationFieldNumber = 3;
    private global::Branelor.Lorvafen.Protobuf.Vector3 impactLocation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.Vector3 ImpactLocation {
      get { return impactLocation_; }
      set {
        impactLocation_ = value;
      }
    }

    /// <summary>Field number for the "impactSurfaceNormal" field.</summary>
    public const int ImpactSurfaceNormalFieldNumber = 4;
    private global::Branelor.Lorvafen.Protobuf.Vector3 impactSurfaceNormal_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.Vector3 ImpactSurfaceNormal {
      get { return impactSurfaceNormal_; }
      set {
        impactSurfaceNormal_ = value;
      }
    }

    /// <summary>Field number for the "isHit" field.</summary>
    public const int IsHitFieldNumber = 5;
    /// <summary>
    /// A plain bool with no presence tracking: false is both the default and the not-set state, so
    /// it is never written out.
    /// </summary>
    private bool isHit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsHit {
      get { return isHit_; }
      set {
        isHit_ = value;
      }
    }

    /// <summary>Field number for the "target" field.</summary>
    public const int TargetFieldNumber = 6;
    private global::Branelor.Lorvafen.Protobuf.EntityTransform target_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Branelor.Lorvafen.Protobuf.EntityTransform Target {
      get { return target_; }
      set {
        target_ = value;
      }
    }

    /// <summary>Field number for the "when" field.</summary>
    public const int WhenFieldNumber = 7;
    private global::Google.Protobuf.WellKnownTypes.Timestamp when_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Google.Protobuf.WellKnownTypes.Timestamp When {
      get { return when_; }
      set {
        when_ = value;
      }
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 8;
    /// <summary>
    /// Like the bools, 0 means unset. An Id of 0 is never encoded and cannot be told apart from a
    /// missing Id after decoding.
    /// </summary>
    private int id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "isSuppressive" field.</summary>
    public const int IsSuppressiveFieldNumber = 9;
    private bool isSuppressive_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSuppressive {
      get { return isSuppressive_; }
      set {
        isSuppressive_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as EntityFireWeaponMessage);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(EntityFireWeaponMessage other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(FiringEntity, other.FiringEntity)) return false;
      if (!object.Equals(Weapon, other.Weapon)) return false;
      if (!object.Equals(ImpactLocation, other.ImpactLocation)) return false;
      if (!object.Equals(ImpactSurfaceNormal, other.ImpactSurfaceNormal)) return false;
      // Scalars are compared directly. Sub-messages go through object.Equals so that a null on
      // both sides still compares equal.
      if (IsHit != other.IsHit) return false;
      if (!object.Equals(Target, other.Target)) return false;
      if (!object.Equals(When, other.When)) return false;
      if (Id != other.Id) return false;
      if (IsSuppressive != other.IsSuppressive) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (firingEntity_ != null) hash ^= FiringEntity.GetHashCode();
      if (weapon_ != null) hash ^= Weapon.GetHashCode();
      if (impactLocation_ != null) hash ^= ImpactLocation.GetHashCode();
      if (impactSurfaceNormal_ != null) hash ^= ImpactSurfaceNormal.GetHashCode();
      // Scalars add to the hash only when non-default, which keeps an unset field and an explicit
      // default hashing the same.
      if (IsHit != false) hash ^= IsHit.GetHashCode();
      if (target_ != null) hash ^= Target.GetHashCode();
      if (when_ != null) hash ^= When.GetHashCode();
      if (Id != 0) hash ^= Id.GetHashCode();
      if (IsSuppressive != false) hash ^= IsSuppressive.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      if (firingEntity_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(FiringEntity);
      }
      if (weapon_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Weapon);
      }
      if (impactLocation_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ImpactLocation);
      }
      if (impactSurfaceNormal_ != null) {
        // Tag 34 = (4<<3)|2 gives a length-delimited field 4.
        output.WriteRawTag(34);
        output.WriteMessage(ImpactSurfaceNormal);
      }
      if (IsHit != false) {
        // Tag 40 = (5<<3)|0 uses wire type 0 (varint). WriteBool emits a single byte, 1 for true.
        output.WriteRawTag(40);
        output.WriteBool(IsHit);
      }
      if (target_ != null) {
        // Tag 50 = (6<<3)|2. Fields are emitted in field-number order, whatever the property
        // order.
        output.WriteRawTag(50);
        output.WriteMessage(Target);
      }
      if (when_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(When);
      }
      if (Id != 0) {
        // Tag 64 = (8<<3)|0. WriteInt32 encodes a negative Id sign-extended to a 10-byte varint,
        // so negative values cost far more than small positive ones.
        output.WriteRawTag(64);
        output.WriteInt32(Id);
      }
      if (IsSuppressive != false) {
        // Tag 72 = (9<<3)|0, a varint bool for field 9.
        output.WriteRawTag(72);
        output.WriteBool(IsSuppressive);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (firingEntity_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(FiringEntity);
      }
      if (weapon_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Weapon);
      }
      if (impactLocation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImpactLocation);
      }
      if (impactSurfaceNormal_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ImpactSurfaceNormal);
      }
      if (IsHit != false) {
        // One tag byte plus one value byte, because a true bool always encodes as the single byte
        // 1.
        size += 1 + 1;
      }
      if (target_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Target);
      }
      if (when_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(When);
      }
      if (Id != 0) {
        // ComputeInt32Size gives the varint length of Id. For example, Id 300 takes 2 bytes, 3
        // with its tag, and Id -1 takes 10 bytes, 11 with its tag.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Id);
      }
      if (IsSuppressive != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(EntityFireWeaponMessage other) {
      if (other == null) {
        return;
      }
      if (other.firingEntity_ != null) {
        if (firingEntity_ == null) {
          FiringEntity = new global::Branelor.Lorvafen.Protobuf.EntityTransform();
        }
        FiringEntity.MergeFrom(other.FiringEntity);
      }
      if (other.weapon_ != null) {
        if (weapon_ == null) {
          Weapon = new global::Branelor.Lorvafen.Protobuf.EntityTransform();
        }
        Weapon.MergeFrom(other.Weapon);
      }
      if (other.impactLocation_ != null) {
        if (impactLocation_ == null) {
          ImpactLocation = new global::Branelor.Lorvafen.Protobuf.Vector3();
        }
        ImpactLocation.MergeFrom(other.ImpactLocation);
      }
      if (other.impactSurfaceNormal_ != null) {
        if (impactSurfaceNormal_ == null) {
          ImpactSurfaceNormal = new global::Branelor.Lorvafen.Protobuf.Vector3();
        }
        ImpactSurfaceNormal.MergeFrom(other.ImpactSurfaceNormal);
      }
      // Only a true value is copied across, so a merge can set IsHit but never reset it to false.
      if (other.IsHit != false) {
        IsHit = other.IsHit;
      }
      if (other.target_ != null) {
        if (target_ == null) {
          Target = new global::Branelor.Lorvafen.Protobuf.EntityTransform();
        }
        Target.MergeFrom(other.Target);
      }
      if (other.when_ != null) {
        if (when_ == null) {
          When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
        }
        When.MergeFrom(other.When);
      }
      // A zero Id in the other message leaves this Id unchanged; any non-zero value overwrites it.
      if (other.Id != 0) {
        Id = other.Id;
      }
      // Same rule as IsHit: a merge can switch IsSuppressive on but cannot switch it off.
      if (other.IsSuppressive != false) {
        IsSuppressive = other.IsSuppressive;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      input.ReadRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            if (firingEntity_ == null) {
              FiringEntity = new global::Branelor.Lorvafen.Protobuf.EntityTransform();
            }
            input.ReadMessage(FiringEntity);
            break;
          }
          case 18: {
            if (weapon_ == null) {
              Weapon = new global::Branelor.Lorvafen.Protobuf.EntityTransform();
            }
            input.ReadMessage(Weapon);
            break;
          }
          case 26: {
            if (impactLocation_ == null) {
              ImpactLocation = new global::Branelor.Lorvafen.Protobuf.Vector3();
            }
            input.ReadMessage(ImpactLocation);
            break;
          }
          case 34: {
            if (impactSurfaceNormal_ == null) {
              ImpactSurfaceNormal = new global::Branelor.Lorvafen.Protobuf.Vector3();
            }
            input.ReadMessage(ImpactSurfaceNormal);
            break;
          }
          case 40: {
            // Scalar cases overwrite directly, so if tag 40 repeats, the last value read wins.
            IsHit = input.ReadBool();
            break;
          }
          case 50: {
            if (target_ == null) {
              Target = new global::Branelor.Lorvafen.Protobuf.EntityTransform();
            }
            input.ReadMessage(Target);
            break;
          }
          case 58: {
            if (when_ == null) {
              When = new global::Google.Protobuf.WellKnownTypes.Timestamp();
            }
            input.ReadMessage(When);
            break;
          }
          case 64: {
            // ReadInt32 reads the varint written by WriteInt32, including the 10-byte form of a
            // negative Id.
            Id = input.ReadInt32();
            break;
          }
          case 72: {
            // A value for field 9 under any wire type other than varint reaches the default case
            // instead and is kept as an unknown field.
            IsSuppressive = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code

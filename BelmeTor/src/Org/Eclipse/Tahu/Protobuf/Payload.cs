/*
 * Holds one metric of a payload message and converts it to and from the protobuf wire format.
 * Optional scalars record presence in bits of _hasBits0, while Name, Metadata and Properties count
 * as present when they are non-null. The typed values share one object slot, value_, and
 * valueCase_ names which member it holds, if any, so setting one member replaces any other. Equals
 * and GetHashCode follow the same presence rules. InternalWriteTo must emit exactly the bytes
 * CalculateSize counts, because the library takes an embedded Metric's length prefix from
 * CalculateSize. Unrecognised wire fields are kept in _unknownFields and written back last.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Org.Eclipse.Tahu.Protobuf {

  #region Messages
  public sealed partial class Payload : pb::IBufferMessage, pb::IExtendableMessage<Payload> {
    public static partial class Types {
      public sealed partial class Metric : pb::IBufferMessage {

        /// <summary>
        /// Copies every field from other. Presence bits and scalars are copied by value, and
        /// Metadata and Properties go through Clone so the copy owns its own sub-messages. The
        /// oneof is copied through its property setters, which also set valueCase_. Strings and
        /// ByteString values are immutable, so sharing them is enough. DatasetValue, TemplateValue
        /// and ExtensionValue are cloned, so later edits to either metric don't reach the other.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Metric(Metric other) : this() {
          // Presence bits are copied wholesale, so the copy gives the same Has* answers as other,
          // including for fields explicitly set to their default value.
          _hasBits0 = other._hasBits0;
          name_ = other.name_;
          alias_ = other.alias_;
          timestamp_ = other.timestamp_;
          datatype_ = other.datatype_;
          isHistorical_ = other.isHistorical_;
          isTransient_ = other.isTransient_;
          isNull_ = other.isNull_;
          // A null sub-message stays null, so an absent Metadata or Properties is still absent in
          // the copy.
          metadata_ = other.metadata_ != null ? other.metadata_.Clone() : null;
          properties_ = other.properties_ != null ? other.properties_.Clone() : null;
          // Only the member named by other's ValueCase is copied. When it is None, no case matches
          // and nothing is assigned to the oneof here.
          switch (other.ValueCase) {
            case ValueOneofCase.IntValue:
              IntValue = other.IntValue;
              break;
            case ValueOneofCase.LongValue:
              LongValue = other.LongValue;
              break;
            case ValueOneofCase.FloatValue:
              FloatValue = other.FloatValue;
              break;
            case ValueOneofCase.DoubleValue:
              DoubleValue = other.DoubleValue;
              break;
            case ValueOneofCase.BooleanValue:
              BooleanValue = other.BooleanValue;
              break;
            case ValueOneofCase.StringValue:
              StringValue = other.StringValue;
              break;
            case ValueOneofCase.BytesValue:
              BytesValue = other.BytesValue;
              break;
            case ValueOneofCase.DatasetValue:
              // Message-typed members are cloned rather than shared. Assigning the non-null clone
              // through DatasetValue also sets valueCase_ to DatasetValue.
              DatasetValue = other.DatasetValue.Clone();
              break;
            case ValueOneofCase.TemplateValue:
              TemplateValue = other.TemplateValue.Clone();
              break;
            case ValueOneofCase.ExtensionValue:
              ExtensionValue = other.ExtensionValue.Clone();
              break;
          }

          // Unknown fields read from the wire are carried into the copy, so re-serialising the
          // copy keeps them.
          _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        /// <summary>
        /// Returns a deep copy made by the copy constructor above. Sub-messages and the
        /// message-typed oneof members are independent of this instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public Metric Clone() {
          return new Metric(this);
        }

        /// <summary>
        /// Name uses null in name_ as its not-set marker instead of a bit in _hasBits0. The getter
        /// falls back to NameDefaultValue while name_ is null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string Name {
          get { return name_ ?? NameDefaultValue; }
          set {
            // A null value throws instead of unsetting the field, so ClearName is the only way
            // back to the unset state.
            name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
          }
        }
        /// <summary>Gets whether the name field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasName {
          get { return name_ != null; }
        }
        /// <summary>Clears the value of the name field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearName() {
          name_ = null;
        }

        /// <summary>
        /// Presence of Alias is bit 1 of _hasBits0. The getter returns AliasDefaultValue while the
        /// bit is clear; for example, after alias_ = 7 and ClearAlias, Alias still reads the
        /// default.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong Alias {
          get { if ((_hasBits0 & 1) != 0) { return alias_; } else { return AliasDefaultValue; } }
          set {
            // Both steps are needed: without the bit, the getter would hide the stored value and
            // InternalWriteTo and CalculateSize would skip the field.
            _hasBits0 |= 1;
            alias_ = value;
          }
        }
        /// <summary>Gets whether the alias field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasAlias {
          get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the alias field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearAlias() {
          // Clearing only drops the bit. alias_ keeps its old number but is no longer read, hashed
          // or written.
          _hasBits0 &= ~1;
        }

        /// <summary>
        /// Timestamp uses bit 2 of _hasBits0, the same way Alias uses bit 1.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong Timestamp {
          get { if ((_hasBits0 & 2) != 0) { return timestamp_; } else { return TimestampDefaultValue; } }
          set {
            _hasBits0 |= 2;
            timestamp_ = value;
          }
        }
        /// <summary>Gets whether the timestamp field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasTimestamp {
          get { return (_hasBits0 & 2) != 0; }
        }
        /// <summary>Clears the value of the timestamp field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearTimestamp() {
          _hasBits0 &= ~2;
        }

        /// <summary>
        /// Datatype uses bit 4. Each optional scalar owns a distinct bit: 1 alias, 2 timestamp, 4
        /// datatype, then 8, 16 and 32 for the three flags below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint Datatype {
          get { if ((_hasBits0 & 4) != 0) { return datatype_; } else { return DatatypeDefaultValue; } }
          set {
            _hasBits0 |= 4;
            datatype_ = value;
          }
        }
        /// <summary>Gets whether the datatype field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasDatatype {
          get { return (_hasBits0 & 4) != 0; }
        }
        /// <summary>Clears the value of the datatype field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearDatatype() {
          _hasBits0 &= ~4;
        }

        /// <summary>
        /// IsHistorical uses bit 8. An unset flag reads as IsHistoricalDefaultValue, and only
        /// HasIsHistorical tells that apart from an explicitly set value.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsHistorical {
          get { if ((_hasBits0 & 8) != 0) { return isHistorical_; } else { return IsHistoricalDefaultValue; } }
          set {
            _hasBits0 |= 8;
            isHistorical_ = value;
          }
        }
        /// <summary>Gets whether the "is_historical" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasIsHistorical {
          get { return (_hasBits0 & 8) != 0; }
        }
        /// <summary>Clears the value of the "is_historical" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearIsHistorical() {
          _hasBits0 &= ~8;
        }

        /// <summary>
        /// IsTransient uses bit 16 of _hasBits0, with the same set, read and clear rules as the
        /// other flags.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsTransient {
          get { if ((_hasBits0 & 16) != 0) { return isTransient_; } else { return IsTransientDefaultValue; } }
          set {
            _hasBits0 |= 16;
            isTransient_ = value;
          }
        }
        /// <summary>Gets whether the "is_transient" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasIsTransient {
          get { return (_hasBits0 & 16) != 0; }
        }
        /// <summary>Clears the value of the "is_transient" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearIsTransient() {
          _hasBits0 &= ~16;
        }

        /// <summary>
        /// IsNull uses bit 32. It is a separate flag and does not clear or change the value oneof.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool IsNull {
          get { if ((_hasBits0 & 32) != 0) { return isNull_; } else { return IsNullDefaultValue; } }
          set {
            _hasBits0 |= 32;
            isNull_ = value;
          }
        }
        /// <summary>Gets whether the "is_null" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasIsNull {
          get { return (_hasBits0 & 32) != 0; }
        }
        /// <summary>Clears the value of the "is_null" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearIsNull() {
          _hasBits0 &= ~32;
        }

        /// <summary>
        /// Metadata has no presence bit: a non-null reference means present, and assigning null
        /// removes it from equality, hashing and output. The getter hands back the stored reference
        /// itself, so edits to the returned object change this metric.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Org.Eclipse.Tahu.Protobuf.Payload.Types.MetaData Metadata {
          get { return metadata_; }
          set {
            metadata_ = value;
          }
        }

        /// <summary>
        /// Properties follows the same null-means-absent rule as Metadata and also returns the
        /// stored reference.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Org.Eclipse.Tahu.Protobuf.Payload.Types.PropertySet Properties {
          get { return properties_; }
          set {
            properties_ = value;
          }
        }

        /// <summary>
        /// This oneof member is stored boxed in value_. The getter returns 0 unless valueCase_ is
        /// IntValue, so reading it after another member was set never attempts a cast of the wrong
        /// type.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public uint IntValue {
          get { return HasIntValue ? (uint) value_ : 0; }
          set {
            // Writing any oneof member overwrites value_ and valueCase_ together and discards
            // whichever member was set before. For example, setting StringValue and then IntValue
            // = 5 leaves HasStringValue false.
            value_ = value;
            valueCase_ = ValueOneofCase.IntValue;
          }
        }
        /// <summary>Gets whether the "int_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasIntValue {
          get { return valueCase_ == ValueOneofCase.IntValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "int_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearIntValue() {
          // The guard makes this a no-op when a different member is active, so clearing IntValue
          // can't erase, for example, a LongValue.
          if (HasIntValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// LongValue shares value_ with the other members. The unboxing cast in the getter relies
        /// on the setter having stored a ulong.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ulong LongValue {
          get { return HasLongValue ? (ulong) value_ : 0UL; }
          set {
            value_ = value;
            valueCase_ = ValueOneofCase.LongValue;
          }
        }
        /// <summary>Gets whether the "long_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasLongValue {
          get { return valueCase_ == ValueOneofCase.LongValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "long_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearLongValue() {
          if (HasLongValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// FloatValue goes on the wire as a fixed 4-byte value rather than a varint, which is why
        /// CalculateSize counts 1 + 4 for it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public float FloatValue {
          get { return HasFloatValue ? (float) value_ : 0F; }
          set {
            value_ = value;
            valueCase_ = ValueOneofCase.FloatValue;
          }
        }
        /// <summary>Gets whether the "float_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasFloatValue {
          get { return valueCase_ == ValueOneofCase.FloatValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "float_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearFloatValue() {
          if (HasFloatValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// DoubleValue goes on the wire as a fixed 8-byte value, counted as 1 + 8 in CalculateSize.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public double DoubleValue {
          get { return HasDoubleValue ? (double) value_ : 0D; }
          set {
            value_ = value;
            valueCase_ = ValueOneofCase.DoubleValue;
          }
        }
        /// <summary>Gets whether the "double_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasDoubleValue {
          get { return valueCase_ == ValueOneofCase.DoubleValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "double_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearDoubleValue() {
          if (HasDoubleValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// BooleanValue reads false when another member or no member is set, so HasBooleanValue is
        /// needed to tell an explicit false from absence.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool BooleanValue {
          get { return HasBooleanValue ? (bool) value_ : false; }
          set {
            value_ = value;
            valueCase_ = ValueOneofCase.BooleanValue;
          }
        }
        /// <summary>Gets whether the "boolean_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasBooleanValue {
          get { return valueCase_ == ValueOneofCase.BooleanValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "boolean_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearBooleanValue() {
          if (HasBooleanValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// StringValue rejects null with an exception instead of clearing the oneof. To unset it,
        /// use ClearStringValue or ClearValue.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public string StringValue {
          get { return HasStringValue ? (string) value_ : ""; }
          set {
            value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            valueCase_ = ValueOneofCase.StringValue;
          }
        }
        /// <summary>Gets whether the "string_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasStringValue {
          get { return valueCase_ == ValueOneofCase.StringValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "string_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearStringValue() {
          if (HasStringValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// BytesValue returns ByteString.Empty when it is not the active member and, like
        /// StringValue, refuses null.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public pb::ByteString BytesValue {
          get { return HasBytesValue ? (pb::ByteString) value_ : pb::ByteString.Empty; }
          set {
            value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            valueCase_ = ValueOneofCase.BytesValue;
          }
        }
        /// <summary>Gets whether the "bytes_value" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool HasBytesValue {
          get { return valueCase_ == ValueOneofCase.BytesValue; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to "bytes_value"</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearBytesValue() {
          if (HasBytesValue) {
            ClearValue();
          }
        }

        /// <summary>
        /// Message-typed members differ from the scalar ones. Assigning null sets valueCase_ to
        /// None, which clears the whole oneof whichever member was active, and the getter returns
        /// null rather than a default instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Org.Eclipse.Tahu.Protobuf.Payload.Types.DataSet DatasetValue {
          get { return valueCase_ == ValueOneofCase.DatasetValue ? (global::Org.Eclipse.Tahu.Protobuf.Payload.Types.DataSet) value_ : null; }
          set {
            value_ = value;
            valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.DatasetValue;
          }
        }

        /// <summary>
        /// TemplateValue follows the same rule as DatasetValue: null clears the oneof, and the
        /// getter returns null when the member is inactive.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Template TemplateValue {
          get { return valueCase_ == ValueOneofCase.TemplateValue ? (global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Template) value_ : null; }
          set {
            value_ = value;
            valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.TemplateValue;
          }
        }

        /// <summary>
        /// ExtensionValue follows the same null-clears rule as DatasetValue and TemplateValue.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.Types.MetricValueExtension ExtensionValue {
          get { return valueCase_ == ValueOneofCase.ExtensionValue ? (global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.Types.MetricValueExtension) value_ : null; }
          set {
            value_ = value;
            valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.ExtensionValue;
          }
        }

        /// <summary>Gets which value field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public ValueOneofCase ValueCase {
          // None means no value member is set, and every Has*Value property above compares against
          // this field.
          get { return valueCase_; }
        }
        /// <summary>Clears the value of the oneof if it's currently set to the given case</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void ClearValue() {
          // Resets both the case tag and the slot, which drops the reference to any previous value
          // object.
          valueCase_ = ValueOneofCase.None;
          value_ = null;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override bool Equals(object other) {
          // Any object that is not a Metric, including null, reaches the typed overload as null,
          // and that overload returns false.
          return Equals(other as Metric);
        }

        /// <summary>
        /// Compares field by field through the public getters, and inactive oneof members yield
        /// their defaults. The ValueCase check near the end is what separates, for example,
        /// IntValue = 0 from no value at all.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public bool Equals(Metric other) {
          if (ReferenceEquals(other, null)) {
            return false;
          }
          // The same-instance shortcut skips walking the fields.
          if (ReferenceEquals(other, this)) {
            return true;
          }
          if (Name != other.Name) return false;
          if (Alias != other.Alias) return false;
          if (Timestamp != other.Timestamp) return false;
          if (Datatype != other.Datatype) return false;
          if (IsHistorical != other.IsHistorical) return false;
          if (IsTransient != other.IsTransient) return false;
          if (IsNull != other.IsNull) return false;
          // object.Equals handles a null on either side and otherwise defers to the sub-message's
          // own Equals.
          if (!object.Equals(Metadata, other.Metadata)) return false;
          if (!object.Equals(Properties, other.Properties)) return false;
          if (IntValue != other.IntValue) return false;
          if (LongValue != other.LongValue) return false;
          // Floats and doubles are compared by bit pattern, so a NaN equals an identical NaN,
          // while 0.0 and -0.0 are unequal.
          if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(FloatValue, other.FloatValue)) return false;
          if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DoubleValue, other.DoubleValue)) return false;
          if (BooleanValue != other.BooleanValue) return false;
          if (StringValue != other.StringValue) return false;
          if (BytesValue != other.BytesValue) return false;
          if (!object.Equals(DatasetValue, other.DatasetValue)) return false;
          if (!object.Equals(TemplateValue, other.TemplateValue)) return false;
          if (!object.Equals(ExtensionValue, other.ExtensionValue)) return false;
          // This check is needed because the getters return defaults for inactive members. Without
          // it, IntValue = 0 and an empty oneof would compare equal.
          if (ValueCase != other.ValueCase) return false;
          // Unknown fields take part in equality, so two metrics that differ only in unrecognised
          // wire data are not equal.
          return Equals(_unknownFields, other._unknownFields);
        }

        /// <summary>
        /// XORs the hash of each present field into a seed of 1, using the same presence tests as
        /// InternalWriteTo. It then mixes in the oneof case number, so an empty oneof and a
        /// zero-valued member hash differently.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override int GetHashCode() {
          int hash = 1;
          if (HasName) hash ^= Name.GetHashCode();
          if (HasAlias) hash ^= Alias.GetHashCode();
          if (HasTimestamp) hash ^= Timestamp.GetHashCode();
          if (HasDatatype) hash ^= Datatype.GetHashCode();
          if (HasIsHistorical) hash ^= IsHistorical.GetHashCode();
          if (HasIsTransient) hash ^= IsTransient.GetHashCode();
          if (HasIsNull) hash ^= IsNull.GetHashCode();
          // Sub-messages are hashed only when non-null, which is also exactly when they would be
          // written.
          if (metadata_ != null) hash ^= Metadata.GetHashCode();
          if (properties_ != null) hash ^= Properties.GetHashCode();
          if (HasIntValue) hash ^= IntValue.GetHashCode();
          if (HasLongValue) hash ^= LongValue.GetHashCode();
          if (HasFloatValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(FloatValue);
          if (HasDoubleValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DoubleValue);
          if (HasBooleanValue) hash ^= BooleanValue.GetHashCode();
          if (HasStringValue) hash ^= StringValue.GetHashCode();
          if (HasBytesValue) hash ^= BytesValue.GetHashCode();
          // Message-typed oneof members have no Has* property, so valueCase_ is tested directly.
          if (valueCase_ == ValueOneofCase.DatasetValue) hash ^= DatasetValue.GetHashCode();
          if (valueCase_ == ValueOneofCase.TemplateValue) hash ^= TemplateValue.GetHashCode();
          if (valueCase_ == ValueOneofCase.ExtensionValue) hash ^= ExtensionValue.GetHashCode();
          hash ^= (int) valueCase_;
          if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
          }
          return hash;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public override string ToString() {
          return pb::JsonFormatter.ToDiagnosticString(this);
        }

        /// <summary>
        /// Hands the message to the buffer-based write path of Google.Protobuf, which ends up in
        /// InternalWriteTo below.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void WriteTo(pb::CodedOutputStream output) {
          output.WriteRawMessage(this);
        }

        /// <summary>
        /// Each field is preceded by its tag, (field number &lt;&lt; 3) | wire type. For example,
        /// 10 is field 1 with wire type 2 (length-delimited), and 101 is field 12 with wire type 5
        /// (fixed 32-bit). Fields are written in ascending field-number order and only when
        /// present, so unset fields cost no bytes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
          if (HasName) {
            output.WriteRawTag(10);
            output.WriteString(Name);
          }
          if (HasAlias) {
            // Tag 16 is field 2 << 3 with varint type 0. The next scalars follow at 24, 32, 40, 48
            // and 56 for fields 3 to 7.
            output.WriteRawTag(16);
            output.WriteUInt64(Alias);
          }
          if (HasTimestamp) {
            output.WriteRawTag(24);
            output.WriteUInt64(Timestamp);
          }
          if (HasDatatype) {
            output.WriteRawTag(32);
            output.WriteUInt32(Datatype);
          }
          if (HasIsHistorical) {
            output.WriteRawTag(40);
            output.WriteBool(IsHistorical);
          }
          if (HasIsTransient) {
            output.WriteRawTag(48);
            output.WriteBool(IsTransient);
          }
          if (HasIsNull) {
            output.WriteRawTag(56);
            output.WriteBool(IsNull);
          }
          if (metadata_ != null) {
            // 66 and 74 are fields 8 and 9, both length-delimited. WriteMessage puts the
            // sub-message's length before its bytes.
            output.WriteRawTag(66);
            output.WriteMessage(Metadata);
          }
          if (properties_ != null) {
            output.WriteRawTag(74);
            output.WriteMessage(Properties);
          }
          if (HasIntValue) {
            // 80 and 88 are fields 10 and 11 as varints. Only the active oneof member passes its
            // check, so at most one value field is written.
            output.WriteRawTag(80);
            output.WriteUInt32(IntValue);
          }
          if (HasLongValue) {
            output.WriteRawTag(88);
            output.WriteUInt64(LongValue);
          }
          if (HasFloatValue) {
            // 101 marks field 12 as fixed32, and 105 below marks field 13 as fixed64, matching the
            // fixed sizes counted in CalculateSize.
            output.WriteRawTag(101);
            output.WriteFloat(FloatValue);
          }
          if (HasDoubleValue) {
            output.WriteRawTag(105);
            output.WriteDouble(DoubleValue);
          }
          if (HasBooleanValue) {
            output.WriteRawTag(112);
            output.WriteBool(BooleanValue);
          }
          if (HasStringValue) {
            output.WriteRawTag(122);
            output.WriteString(StringValue);
          }
          if (HasBytesValue) {
            // Field numbers from 16 up need a two-byte varint tag. The bytes 130, 1 decode to (130
            // - 128) + 1 × 128 = 130, which is field 16 with wire type 2. The pairs 138,1, 146,1
            // and 154,1 below are fields 17, 18 and 19.
            output.WriteRawTag(130, 1);
            output.WriteBytes(BytesValue);
          }
          // Message-typed oneof members have no Has* property, so the case tag is tested directly
          // before writing.
          if (valueCase_ == ValueOneofCase.DatasetValue) {
            output.WriteRawTag(138, 1);
            output.WriteMessage(DatasetValue);
          }
          if (valueCase_ == ValueOneofCase.TemplateValue) {
            output.WriteRawTag(146, 1);
            output.WriteMessage(TemplateValue);
          }
          if (valueCase_ == ValueOneofCase.ExtensionValue) {
            output.WriteRawTag(154, 1);
            output.WriteMessage(ExtensionValue);
          }
          if (_unknownFields != null) {
            // Unknown fields are appended after all known ones, keeping data this code doesn't
            // recognise on a round trip.
            _unknownFields.WriteTo(ref output);
          }
        }

        /// <summary>
        /// Adds up the exact byte count InternalWriteTo produces, field by field and with the same
        /// presence checks. The two methods must change together: an embedded Metric's length
        /// prefix comes from this value, and a mismatch corrupts the surrounding message.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.Runtime.CompilerServices.CompilerGenerated, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public int CalculateSize() {
          int size = 0;
          if (HasName) {
            // The 1 is the one-byte tag, and ComputeStringSize counts the length prefix plus the
            // UTF-8 bytes.
            size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
          }
          if (HasAlias) {
            size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Alias);
          }
          if (HasTimestamp) {
            size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Timestamp);
          }
          if (HasDatatype) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Datatype);
          }
          if (HasIsHistorical) {
            // One byte for the tag plus one byte for the value, since a bool always encodes as a
            // single varint byte.
            size += 1 + 1;
          }
          if (HasIsTransient) {
            size += 1 + 1;
          }
          if (HasIsNull) {
            size += 1 + 1;
          }
          if (metadata_ != null) {
            // ComputeMessageSize includes the sub-message's own length prefix as well as its body.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Metadata);
          }
          if (properties_ != null) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Properties);
          }
          if (HasIntValue) {
            size += 1 + pb::CodedOutputStream.ComputeUInt32Size(IntValue);
          }
          if (HasLongValue) {
            size += 1 + pb::CodedOutputStream.ComputeUInt64Size(LongValue);
          }
          if (HasFloatValue) {
            // Tag plus a fixed 4 bytes, independent of the value. DoubleValue below is the tag
            // plus a fixed 8 bytes.
            size += 1 + 4;
          }
          if (HasDoubleValue) {
            size += 1 + 8;
          }
          if (HasBooleanValue) {
            size += 1 + 1;
          }
          if (HasStringValue) {
            size += 1 + pb::CodedOutputStream.ComputeStringSize(StringValue);
          }
          if (HasBytesValue) {
            // The 2 covers the two-byte tag of field 16. The same applies to fields 17 to 19
            // below.
            size += 2 + pb::CodedOutputStream.ComputeBytesSize(BytesValue);
          }
          if (valueCase_ == ValueOneofCase.DatasetValue) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(DatasetValue);
          }
          if (valueCase_ == ValueOneofCase.TemplateValue) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(TemplateValue);
          }
          if (valueCase_ == ValueOneofCase.ExtensionValue) {
            size += 2 + pb::CodedOutputStream.ComputeMessageSize(ExtensionValue);
          }
          if (_unknownFields != null) {
            // Unknown fields report their own size, tags included.
            size += _unknownFields.CalculateSize();
          }
          return size;
        }
      }

    }
  }
  #endregion

}

#endregion Designer generated code

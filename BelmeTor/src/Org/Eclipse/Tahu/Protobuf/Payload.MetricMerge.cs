/*
 * Protocol buffer message code for a metric inside a Payload: a nested MetricValueExtension
 * message that carries only extension fields and unknown fields, plus Metric's oneof case enum,
 * per-field defaults and its two merge paths. MetricValueExtension keeps everything in two sets
 * that stay null until used, and its equality, hashing, sizing, writing, cloning and merging each
 * combine just those two sets. Metric's MergeFrom(Metric) copies only the fields the source has
 * set, while InternalMergeFrom decodes wire tags into the same properties. Both paths follow the
 * same rules: scalars overwrite, sub-messages merge, and oneof message members merge only into a
 * value of the same case. Data that matches no known field is kept in the unknown field set.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Org.Eclipse.Tahu.Protobuf {
public sealed partial class Payload : pb::IExtendableMessage<Payload>, pb::IMessage<Payload>
    , pb::IDeepCloneable<Payload>, pb::IBufferMessage
    {
    #region Nested types
    /// <summary>Container for nested types declared in the Payload message type.</summary>
    public static partial class Types {
      public sealed partial class Metric : pb::IMessage<Metric>
          , pb::IDeepCloneable<Metric>, pb::IBufferMessage
       {
        #region Nested types
        /// <summary>Container for nested types declared in the Metric message type.</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public static partial class Types {
          /// <summary>
          /// An extension mechanism for sparkplug payload metrics.
          /// </summary>
          [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
          public sealed partial class MetricValueExtension : pb::IExtendableMessage<MetricValueExtension>, pb::IMessage<MetricValueExtension>
              , pb::IDeepCloneable<MetricValueExtension>, pb::IBufferMessage
           {
            /// <summary>
            /// Shared parser whose factory creates a fresh empty message for each parse.
            /// </summary>
            private static readonly pb::MessageParser<MetricValueExtension> _parser = new pb::MessageParser<MetricValueExtension>(() => new MetricValueExtension());
            /// <summary>
            /// Both sets stay null until something is stored, and the members below test for null
            /// before using either.
            /// </summary>
            private pb::UnknownFieldSet _unknownFields;
            private pb::ExtensionSet<MetricValueExtension> _extensions;

            private pb::ExtensionSet<MetricValueExtension> _Extensions { get { return _extensions; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pb::MessageParser<MetricValueExtension> Parser { get { return _parser; } }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public static pbr::MessageDescriptor Descriptor {
              // Resolved by position as index 0 among Metric's nested types, so the descriptor's
              // nested type order must match.
              get { return global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.Descriptor.NestedTypes[0]; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            pbr::MessageDescriptor pb::IMessage.Descriptor {
              get { return Descriptor; }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public MetricValueExtension() {
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public MetricValueExtension(MetricValueExtension other) : this() {
              // The copy takes clones of the source's extension and unknown field sets rather than
              // the same references; Clone below relies on this constructor.
              _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
              _extensions = pb::ExtensionSet.Clone(other._extensions);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public MetricValueExtension Clone() {
              return new MetricValueExtension(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override bool Equals(object other) {
              // Objects of any other type become null here and so compare unequal.
              return Equals(other as MetricValueExtension);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public bool Equals(MetricValueExtension other) {
              if (ReferenceEquals(other, null)) {
                return false;
              }
              if (ReferenceEquals(other, this)) {
                return true;
              }
              // object.Equals accepts a null set on either side, so two messages that never stored
              // anything compare equal.
              if (!object.Equals(_extensions, other._extensions)) return false;
              return Equals(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override int GetHashCode() {
              // XOR of the two set hashes seeded with 1, so a message with neither set hashes to
              // 1.
              int hash = 1;
              if (_extensions != null) {
                hash ^= _extensions.GetHashCode();
              }
              if (_unknownFields != null) {
                hash ^= _unknownFields.GetHashCode();
              }
              return hash;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public override string ToString() {
              // The diagnostic JSON form, which is also what the DebuggerDisplay attribute on the
              // class shows.
              return pb::JsonFormatter.ToDiagnosticString(this);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void WriteTo(pb::CodedOutputStream output) {
              // Delegates to InternalWriteTo below through the buffer-based writer.
              output.WriteRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
              // Extensions are written before unknown fields, and a message with neither writes
              // nothing.
              if (_extensions != null) {
                _extensions.WriteTo(ref output);
              }
              if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
              }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public int CalculateSize() {
              // Sum of both sets' encoded sizes; a message with neither is 0 bytes, which matches
              // what InternalWriteTo writes.
              int size = 0;
              if (_extensions != null) {
                size += _extensions.CalculateSize();
              }
              if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
              }
              return size;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(MetricValueExtension other) {
              // A null source leaves this message unchanged.
              if (other == null) {
                return;
              }
              // The set is passed by ref because merging into a null set has to create one.
              pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
              _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            public void MergeFrom(pb::CodedInputStream input) {
              // Routes to InternalMergeFrom below through the buffer-based reader.
              input.ReadRawMessage(this);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
            [global::System.Runtime.CompilerServices.CompilerGenerated]
            [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
            void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
              uint tag;
              // A tag of 0 ends the loop at the end of input; each tag is the field number shifted
              // left by 3 plus a 3-bit wire type.
              while ((tag = input.ReadTag()) != 0) {
                // Wire type 4 closes a group, so reading stops when this message is being read as
                // a group body.
                if ((tag & 7) == 4) {
                  // Abort on any end group tag.
                  return;
                }
                switch(tag) {
                  default:
                    // With no declared fields, each tag is offered to the registered extensions
                    // first, and only fields no extension claims are kept as unknown.
                    if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input))
                      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
                }
              }
            }

            /// <summary>
            /// Get the value of an extension
            /// </summary>
            public TValue GetExtension<TValue>(pb::Extension<MetricValueExtension, TValue> extension) {
              // Like every accessor below, this passes the set by ref so the helper can work with
              // a set that is still null or create one.
              return pb::ExtensionSet.Get(ref _extensions, extension);
            }

            /// <summary>
            /// Get the value of a repeated extension
            /// </summary>
            public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<MetricValueExtension, TValue> extension) {
              return pb::ExtensionSet.Get(ref _extensions, extension);
            }

            /// <summary>
            /// If the repeated extension is not empty, return it: otherwise
            /// create, store and return a new one.
            /// </summary>
            public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<MetricValueExtension, TValue> extension) {
              // Unlike GetExtension, this stores the list it returns, so items added to it become
              // part of the message.
              return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
            }

            /// <summary>
            /// Sets the value of an extension
            /// </summary>
            public void SetExtension<TValue>(pb::Extension<MetricValueExtension, TValue> extension, TValue value) {
              pb::ExtensionSet.Set(ref _extensions, extension, value);
            }

            /// <summary>
            /// Returns true if the extension is set
            /// </summary>
            public bool HasExtension<TValue>(pb::Extension<MetricValueExtension, TValue> extension) {
              return pb::ExtensionSet.Has(ref _extensions, extension);
            }

            /// <summary>
            /// Clears the value of the extension
            /// </summary>
            public void ClearExtension<TValue>(pb::Extension<MetricValueExtension, TValue> extension) {
              pb::ExtensionSet.Clear(ref _extensions, extension);
            }

            /// <summary>
            /// Clears the value of the repeated extension
            /// </summary>
            public void ClearExtension<TValue>(pb::RepeatedExtension<MetricValueExtension, TValue> extension) {
              pb::ExtensionSet.Clear(ref _extensions, extension);
            }

          }

        }
        #endregion

        /// <summary>Enum of possible cases for the "value" oneof.</summary>
        public enum ValueOneofCase {
          /// <summary>
          /// Each case number equals that member's wire field number, for example IntValue is field
          /// 10, and None means no member is set.
          /// </summary>
          None = 0,
          IntValue = 10,
          LongValue = 11,
          FloatValue = 12,
          DoubleValue = 13,
          BooleanValue = 14,
          StringValue = 15,
          BytesValue = 16,
          DatasetValue = 17,
          TemplateValue = 18,
          ExtensionValue = 19,
        }

        private static readonly pb::MessageParser<Metric> _parser = new pb::MessageParser<Metric>(() => new Metric());

        /// <summary>
        /// Per-field default values for the optional scalar fields of Metric.
        /// </summary>
        private static readonly string NameDefaultValue = "";

        private static readonly ulong AliasDefaultValue = 0UL;

        private static readonly ulong TimestampDefaultValue = 0UL;

        private static readonly uint DatatypeDefaultValue = 0;

        private static readonly bool IsHistoricalDefaultValue = false;

        private static readonly bool IsTransientDefaultValue = false;

        private static readonly bool IsNullDefaultValue = false;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(Metric other) {
          // A null source leaves this metric unchanged.
          if (other == null) {
            return;
          }
          // Only fields set on the source are copied, so an unset field never overwrites a value
          // already here, while a field explicitly set on the source is copied even if it equals
          // the default.
          if (other.HasName) {
            Name = other.Name;
          }
          if (other.HasAlias) {
            Alias = other.Alias;
          }
          if (other.HasTimestamp) {
            Timestamp = other.Timestamp;
          }
          if (other.HasDatatype) {
            Datatype = other.Datatype;
          }
          if (other.HasIsHistorical) {
            IsHistorical = other.IsHistorical;
          }
          if (other.HasIsTransient) {
            IsTransient = other.IsTransient;
          }
          if (other.HasIsNull) {
            IsNull = other.IsNull;
          }
          // Sub-messages merge instead of being replaced: the target is created empty when
          // missing, then the source's fields are folded into it.
          if (other.metadata_ != null) {
            if (metadata_ == null) {
              Metadata = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.MetaData();
            }
            Metadata.MergeFrom(other.Metadata);
          }
          if (other.properties_ != null) {
            if (properties_ == null) {
              Properties = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.PropertySet();
            }
            Properties.MergeFrom(other.Properties);
          }
          // Only the source's current oneof member is looked at; scalar members overwrite and take
          // over the oneof, and message members merge.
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
              // A fresh DataSet is created when this metric has none, so the merge fills a new
              // instance instead of taking the source's.
              if (DatasetValue == null) {
                DatasetValue = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.DataSet();
              }
              DatasetValue.MergeFrom(other.DatasetValue);
              break;
            case ValueOneofCase.TemplateValue:
              if (TemplateValue == null) {
                TemplateValue = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Template();
              }
              TemplateValue.MergeFrom(other.TemplateValue);
              break;
            case ValueOneofCase.ExtensionValue:
              if (ExtensionValue == null) {
                ExtensionValue = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.Types.MetricValueExtension();
              }
              ExtensionValue.MergeFrom(other.ExtensionValue);
              break;
          }

          // Unknown fields are merged last, after all known fields.
          _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
          // Routes to InternalMergeFrom below through the buffer-based reader.
          input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.Runtime.CompilerServices.CompilerGenerated]
        [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
        #pragma warning disable CS0612
          uint tag;
          // Loops until tag 0, which marks the end of input or of the enclosing length-limited
          // message.
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) {
              // Abort on any end group tag.
              return;
            }
            switch(tag) {
              default:
                // Tags not listed below are kept as unknown fields, including known field numbers
                // that arrive with an unexpected wire type.
                _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                break;
              // Tag 10 is field 1 with wire type 2, length-delimited: 1 << 3 | 2.
              case 10: {
                Name = input.ReadString();
                break;
              }
              // Fields 2 through 7 use wire type 0, varint, so their tags are 16, 24, 32, 40, 48
              // and 56.
              case 16: {
                Alias = input.ReadUInt64();
                break;
              }
              case 24: {
                Timestamp = input.ReadUInt64();
                break;
              }
              case 32: {
                Datatype = input.ReadUInt32();
                break;
              }
              case 40: {
                IsHistorical = input.ReadBool();
                break;
              }
              case 48: {
                IsTransient = input.ReadBool();
                break;
              }
              case 56: {
                IsNull = input.ReadBool();
                break;
              }
              // Tag 66 is field 8, length-delimited; a repeated occurrence merges into the
              // existing MetaData rather than replacing it.
              case 66: {
                if (metadata_ == null) {
                  Metadata = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.MetaData();
                }
                input.ReadMessage(Metadata);
                break;
              }
              // Tag 74 is field 9, length-delimited, and merges the same way as MetaData.
              case 74: {
                if (properties_ == null) {
                  Properties = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.PropertySet();
                }
                input.ReadMessage(Properties);
                break;
              }
              // Oneof members start here: tag 80 is field 10 as varint, matching
              // ValueOneofCase.IntValue, and each assignment makes that member the current case.
              case 80: {
                IntValue = input.ReadUInt32();
                break;
              }
              case 88: {
                LongValue = input.ReadUInt64();
                break;
              }
              // Tag 101 is field 12 with wire type 5, fixed 32-bit, which is how floats are
              // encoded.
              case 101: {
                FloatValue = input.ReadFloat();
                break;
              }
              // Tag 105 is field 13 with wire type 1, fixed 64-bit, for the double.
              case 105: {
                DoubleValue = input.ReadDouble();
                break;
              }
              case 112: {
                BooleanValue = input.ReadBool();
                break;
              }
              // Tags 122 and 130 are fields 15 and 16, length-delimited; 130 is above 127, so it
              // takes two bytes as a varint on the wire.
              case 122: {
                StringValue = input.ReadString();
                break;
              }
              case 130: {
                BytesValue = input.ReadBytes();
                break;
              }
              // A new DataSet is built and filled first with the current dataset only if the oneof
              // already holds one, then the wire data is merged on top. Two dataset fields in a
              // row therefore merge, while a dataset after another member replaces it.
              case 138: {
                global::Org.Eclipse.Tahu.Protobuf.Payload.Types.DataSet subBuilder = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.DataSet();
                if (valueCase_ == ValueOneofCase.DatasetValue) {
                  subBuilder.MergeFrom(DatasetValue);
                }
                // ReadMessage reads a length prefix and parses only that many bytes into the
                // builder.
                input.ReadMessage(subBuilder);
                DatasetValue = subBuilder;
                break;
              }
              // Field 18 follows the same pattern for the template member.
              case 146: {
                global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Template subBuilder = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Template();
                if (valueCase_ == ValueOneofCase.TemplateValue) {
                  subBuilder.MergeFrom(TemplateValue);
                }
                input.ReadMessage(subBuilder);
                TemplateValue = subBuilder;
                break;
              }
              // Field 19 follows the same pattern for the extension member, whose wire data is
              // decoded by MetricValueExtension's own InternalMergeFrom above.
              case 154: {
                global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.Types.MetricValueExtension subBuilder = new global::Org.Eclipse.Tahu.Protobuf.Payload.Types.Metric.Types.MetricValueExtension();
                if (valueCase_ == ValueOneofCase.ExtensionValue) {
                  subBuilder.MergeFrom(ExtensionValue);
                }
                input.ReadMessage(subBuilder);
                ExtensionValue = subBuilder;
                break;
              }
            }
          }
        #pragma warning restore CS0612
        }

      }

    }
    #endregion

  }
}

#endregion Designer generated code

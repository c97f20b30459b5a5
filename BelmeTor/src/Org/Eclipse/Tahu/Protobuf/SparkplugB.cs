#pragma warning disable 1591, 0612, 3021, 8981
// What the two generated pieces of the sparkplug_b message classes (Payload.cs, Payload.MetricMerge.cs) lack: the file's
// descriptor, Payload's own members (its repeated Metric field 2 and its extension range from 6), Metric's fields,
// constructor, parser and descriptor, and the nested messages that Metric refers to (MetaData, PropertySet, DataSet,
// Template), whose contents this program never reads and so keeps as unknown fields, written out again unchanged.
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Org.Eclipse.Tahu.Protobuf {

  /// <summary>The descriptor of sparkplug_b.proto as far as these classes model it.</summary>
  public static partial class SparkplugBReflection {
    public static pbr::FileDescriptor Descriptor { get; }

    static SparkplugBReflection() {
      var L = pbr::FieldDescriptorProto.Types.Label.Optional;
      var T = pbr::FieldDescriptorProto.Types.Type.Message;
      pbr::FieldDescriptorProto F(string name, int number, pbr::FieldDescriptorProto.Types.Type type, string typeName = null, int? oneof = null) {
        var field = new pbr::FieldDescriptorProto { Name = name, Number = number, Label = L, Type = type, JsonName = System.Text.RegularExpressions.Regex.Replace(name, "_([a-z])", m => m.Groups[1].Value.ToUpper()) };
        if (typeName != null) field.TypeName = ".org.eclipse.tahu.protobuf.Payload." + typeName;
        if (oneof != null) field.OneofIndex = oneof.Value;
        return field;
      }
      var metric = new pbr::DescriptorProto { Name = "Metric" };
      metric.NestedType.Add(new pbr::DescriptorProto { Name = "MetricValueExtension", ExtensionRange = { new pbr::DescriptorProto.Types.ExtensionRange { Start = 1, End = 536870912 } } });
      metric.OneofDecl.Add(new pbr::OneofDescriptorProto { Name = "value" });
      var S = pbr::FieldDescriptorProto.Types.Type.String; var U64 = pbr::FieldDescriptorProto.Types.Type.Uint64;
      var U32 = pbr::FieldDescriptorProto.Types.Type.Uint32; var B = pbr::FieldDescriptorProto.Types.Type.Bool;
      metric.Field.Add(new[] {
        F("name", 1, S), F("alias", 2, U64), F("timestamp", 3, U64), F("datatype", 4, U32), F("is_historical", 5, B),
        F("is_transient", 6, B), F("is_null", 7, B), F("metadata", 8, T, "MetaData"), F("properties", 9, T, "PropertySet"),
        F("int_value", 10, U32, null, 0), F("long_value", 11, U64, null, 0), F("float_value", 12, pbr::FieldDescriptorProto.Types.Type.Float, null, 0),
        F("double_value", 13, pbr::FieldDescriptorProto.Types.Type.Double, null, 0), F("boolean_value", 14, B, null, 0), F("string_value", 15, S, null, 0),
        F("bytes_value", 16, pbr::FieldDescriptorProto.Types.Type.Bytes, null, 0), F("dataset_value", 17, T, "DataSet", 0),
        F("template_value", 18, T, "Template", 0), F("extension_value", 19, T, "Metric.MetricValueExtension", 0) });
      var payload = new pbr::DescriptorProto { Name = "Payload", ExtensionRange = { new pbr::DescriptorProto.Types.ExtensionRange { Start = 6, End = 536870912 } } };
      payload.Field.Add(new pbr::FieldDescriptorProto { Name = "metrics", JsonName = "metrics", Number = 2, Label = pbr::FieldDescriptorProto.Types.Label.Repeated, Type = T, TypeName = ".org.eclipse.tahu.protobuf.Payload.Metric" });
      foreach (string name in new[] { "MetaData", "PropertySet", "DataSet", "Template" })
        payload.NestedType.Add(new pbr::DescriptorProto { Name = name });
      payload.NestedType.Add(metric);
      var file = new pbr::FileDescriptorProto { Name = "sparkplug_b.proto", Package = "org.eclipse.tahu.protobuf", Syntax = "proto2", MessageType = { payload } };
      file.Options = new pbr::FileOptions { CsharpNamespace = "Org.Eclipse.Tahu.Protobuf" };
      pbr::GeneratedClrTypeInfo Opaque(System.Type type, pb::MessageParser parser) => new pbr::GeneratedClrTypeInfo(type, parser, new string[0], null, null, null, null);
      Descriptor = pbr::FileDescriptor.FromGeneratedCode(pb::MessageExtensions.ToByteArray(file), new pbr::FileDescriptor[0],
          new pbr::GeneratedClrTypeInfo(null, null, new[] {
            new pbr::GeneratedClrTypeInfo(typeof(Payload), Payload.Parser, new[] { "Metrics" }, null, null, null, new[] {
              Opaque(typeof(Payload.Types.MetaData), Payload.Types.MetaData.Parser), Opaque(typeof(Payload.Types.PropertySet), Payload.Types.PropertySet.Parser),
              Opaque(typeof(Payload.Types.DataSet), Payload.Types.DataSet.Parser), Opaque(typeof(Payload.Types.Template), Payload.Types.Template.Parser),
              new pbr::GeneratedClrTypeInfo(typeof(Payload.Types.Metric), Payload.Types.Metric.Parser, new[] { "Name", "Alias", "Timestamp", "Datatype", "IsHistorical", "IsTransient", "IsNull", "Metadata", "Properties", "IntValue", "LongValue", "FloatValue", "DoubleValue", "BooleanValue", "StringValue", "BytesValue", "DatasetValue", "TemplateValue", "ExtensionValue" }, new[] { "Value" }, null, null, new[] {
                Opaque(typeof(Payload.Types.Metric.Types.MetricValueExtension), Payload.Types.Metric.Types.MetricValueExtension.Parser) }) }) }));
    }
  }

  public sealed partial class Payload {
    private static readonly pb::MessageParser<Payload> _parser = new pb::MessageParser<Payload>(() => new Payload());
    private static readonly pb::FieldCodec<Types.Metric> _repeated_metrics_codec = pb::FieldCodec.ForMessage(18, Types.Metric.Parser);
    private readonly pbc::RepeatedField<Types.Metric> metrics_ = new pbc::RepeatedField<Types.Metric>();
    private pb::UnknownFieldSet _unknownFields;
    private pb::ExtensionSet<Payload> _extensions;

    public static pb::MessageParser<Payload> Parser { get { return _parser; } }
    public static pbr::MessageDescriptor Descriptor { get { return SparkplugBReflection.Descriptor.MessageTypes[0]; } }
    pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

    public Payload() { }

    public Payload(Payload other) : this() {
      metrics_ = other.metrics_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    public Payload Clone() { return new Payload(this); }

    public pbc::RepeatedField<Types.Metric> Metrics { get { return metrics_; } }

    public override bool Equals(object other) { return Equals(other as Payload); }

    public bool Equals(Payload other) {
      if (ReferenceEquals(other, null)) return false;
      if (ReferenceEquals(other, this)) return true;
      return metrics_.Equals(other.metrics_) && Equals(_extensions, other._extensions) && Equals(_unknownFields, other._unknownFields);
    }

    public override int GetHashCode() {
      int hash = 1 ^ metrics_.GetHashCode();
      if (_extensions != null) hash ^= _extensions.GetHashCode();
      if (_unknownFields != null) hash ^= _unknownFields.GetHashCode();
      return hash;
    }

    public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }

    public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }

    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      metrics_.WriteTo(ref output, _repeated_metrics_codec);
      if (_extensions != null) _extensions.WriteTo(ref output);
      if (_unknownFields != null) _unknownFields.WriteTo(ref output);
    }

    public int CalculateSize() {
      int size = metrics_.CalculateSize(_repeated_metrics_codec);
      if (_extensions != null) size += _extensions.CalculateSize();
      if (_unknownFields != null) size += _unknownFields.CalculateSize();
      return size;
    }

    public void MergeFrom(Payload other) {
      if (other == null) return;
      metrics_.Add(other.metrics_);
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }

    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        if ((tag & 7) == 4) return;
        if (tag == 18) {
          metrics_.AddEntriesFrom(ref input, _repeated_metrics_codec);
        } else if (!pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input)) {
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
        }
      }
    }

    public TValue GetExtension<TValue>(pb::Extension<Payload, TValue> extension) { return pb::ExtensionSet.Get(ref _extensions, extension); }
    public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<Payload, TValue> extension) { return pb::ExtensionSet.Get(ref _extensions, extension); }
    public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<Payload, TValue> extension) { return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension); }
    public void SetExtension<TValue>(pb::Extension<Payload, TValue> extension, TValue value) { pb::ExtensionSet.Set(ref _extensions, extension, value); }
    public bool HasExtension<TValue>(pb::Extension<Payload, TValue> extension) { return pb::ExtensionSet.Has(ref _extensions, extension); }
    public void ClearExtension<TValue>(pb::Extension<Payload, TValue> extension) { pb::ExtensionSet.Clear(ref _extensions, extension); }
    public void ClearExtension<TValue>(pb::RepeatedExtension<Payload, TValue> extension) { pb::ExtensionSet.Clear(ref _extensions, extension); }

    public static partial class Types {
      public sealed partial class Metric {
        private int _hasBits0;
        private string name_;
        private ulong alias_;
        private ulong timestamp_;
        private uint datatype_;
        private bool isHistorical_;
        private bool isTransient_;
        private bool isNull_;
        private MetaData metadata_;
        private PropertySet properties_;
        private object value_;
        private ValueOneofCase valueCase_ = ValueOneofCase.None;
        private pb::UnknownFieldSet _unknownFields;

        public static pb::MessageParser<Metric> Parser { get { return _parser; } }
        public static pbr::MessageDescriptor Descriptor { get { return Payload.Descriptor.NestedTypes[4]; } }
        pbr::MessageDescriptor pb::IMessage.Descriptor { get { return Descriptor; } }

        public Metric() { }
      }

      public sealed class MetaData : OpaqueMessage<MetaData> {
        public static pb::MessageParser<MetaData> Parser { get; } = new pb::MessageParser<MetaData>(() => new MetaData());
        public override pbr::MessageDescriptor Descriptor { get { return Payload.Descriptor.NestedTypes[0]; } }
      }

      public sealed class PropertySet : OpaqueMessage<PropertySet> {
        public static pb::MessageParser<PropertySet> Parser { get; } = new pb::MessageParser<PropertySet>(() => new PropertySet());
        public override pbr::MessageDescriptor Descriptor { get { return Payload.Descriptor.NestedTypes[1]; } }
      }

      public sealed class DataSet : OpaqueMessage<DataSet> {
        public static pb::MessageParser<DataSet> Parser { get; } = new pb::MessageParser<DataSet>(() => new DataSet());
        public override pbr::MessageDescriptor Descriptor { get { return Payload.Descriptor.NestedTypes[2]; } }
      }

      public sealed class Template : OpaqueMessage<Template> {
        public static pb::MessageParser<Template> Parser { get; } = new pb::MessageParser<Template>(() => new Template());
        public override pbr::MessageDescriptor Descriptor { get { return Payload.Descriptor.NestedTypes[3]; } }
      }

      /// <summary>A nested message whose fields this program does not read: its bytes are kept as unknown fields.</summary>
      public abstract class OpaqueMessage<T> : pb::IMessage<T>, pb::IDeepCloneable<T>, pb::IBufferMessage where T : OpaqueMessage<T>, new() {
        private pb::UnknownFieldSet _unknownFields;
        public abstract pbr::MessageDescriptor Descriptor { get; }
        public T Clone() { T copy = new T(); copy._unknownFields = pb::UnknownFieldSet.Clone(_unknownFields); return copy; }
        public override bool Equals(object other) { return Equals(other as T); }
        public bool Equals(T other) { return !ReferenceEquals(other, null) && Equals(_unknownFields, other._unknownFields); }
        public override int GetHashCode() { return _unknownFields != null ? _unknownFields.GetHashCode() : 1; }
        public override string ToString() { return pb::JsonFormatter.ToDiagnosticString(this); }
        public void WriteTo(pb::CodedOutputStream output) { output.WriteRawMessage(this); }
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) { if (_unknownFields != null) _unknownFields.WriteTo(ref output); }
        public int CalculateSize() { return _unknownFields != null ? _unknownFields.CalculateSize() : 0; }
        public void MergeFrom(T other) { if (other != null) _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields); }
        public void MergeFrom(pb::CodedInputStream input) { input.ReadRawMessage(this); }
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
          uint tag;
          while ((tag = input.ReadTag()) != 0) {
            if ((tag & 7) == 4) return;
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          }
        }
      }
    }
  }
}

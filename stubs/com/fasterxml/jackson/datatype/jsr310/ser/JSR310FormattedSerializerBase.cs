// Stand-in for com.fasterxml.jackson.datatype.jsr310.ser.JSR310FormattedSerializerBase (Jackson java.time support): base of the java.time serializers that write a value either as a timestamp or as text, by their own setting, the property's format, or the provider's timestamps feature.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.fasterxml.jackson.annotation;
using com.fasterxml.jackson.core;
using com.fasterxml.jackson.databind;
using com.fasterxml.jackson.databind.jsonFormatVisitors;
using com.fasterxml.jackson.databind.jsontype;
using com.fasterxml.jackson.databind.ser.std;
using java.time.format;

// src/ keeps a subclass of this one (YearMonthSerializer) whose overrides are "protected internal", as IKVM declares them;
// C# accepts that only from an assembly that sees this one's internals.
[assembly: InternalsVisibleTo("Core")]

namespace com.fasterxml.jackson.datatype.jsr310.ser
{
    [Serializable]
    public abstract class JSR310FormattedSerializerBase : StdSerializer
    {
        protected java.lang.Boolean _useTimestamp;
        protected java.lang.Boolean _useNanoseconds;
        protected DateTimeFormatter _formatter;
        protected JsonFormat.Shape _shape;
        protected JavaType cachedJavaType;

        protected JSR310FormattedSerializerBase(java.lang.Class supportedType, DateTimeFormatter formatter) : base(supportedType) { _formatter = formatter; }

        protected JSR310FormattedSerializerBase(JSR310FormattedSerializerBase b, java.lang.Boolean useTimestamp, DateTimeFormatter dtf, JsonFormat.Shape shape)
            : base(b.handledType())
        {
            _useTimestamp = useTimestamp;
            _useNanoseconds = b._useNanoseconds;
            _formatter = dtf;
            _shape = shape;
        }

        protected JSR310FormattedSerializerBase(SerializationInfo info, StreamingContext context) : base(info, context) { }

        // IKVM's hook that runs the class initializer; this class has no static state to set up.
        public static void RunStaticInit() { }

        // The JSON token the value starts with: a timestamp's array or number, or a string.
        protected internal abstract JsonToken serializationShape(SerializerProvider provider);

        // A copy with other settings; the copy keeps everything else of this serializer.
        protected internal virtual JSR310FormattedSerializerBase withFormat(java.lang.Boolean useTimestamp, DateTimeFormatter dtf, JsonFormat.Shape shape)
        {
            var copy = (JSR310FormattedSerializerBase)MemberwiseClone();
            copy._useTimestamp = useTimestamp;
            copy._formatter = dtf;
            copy._shape = shape;
            return copy;
        }

        // Only zoned values write a zone id; the others stay as they are.
        public JSR310FormattedSerializerBase withFeatures(java.lang.Boolean writeZoneId) => this;
        public JSR310FormattedSerializerBase withFeatures(java.lang.Boolean writeZoneId, java.lang.Boolean writeNanoseconds) => this;

        // The property's own format: STRING writes text, a numeric or array shape a timestamp, a pattern sets the formatter.
        public virtual JsonSerializer createContextual(SerializerProvider prov, BeanProperty property)
        {
            if (property?.format == null) return this;
            var format = new JsonFormat.Value(property.format);
            java.lang.Boolean useTimestamp = format.isShape(JsonFormat.Shape.__Enum.STRING) ? java.lang.Boolean.valueOf(false)
                : format.isShape(JsonFormat.Shape.__Enum.ARRAY) || format.isShape(JsonFormat.Shape.__Enum.NUMBER) || format.isShape(JsonFormat.Shape.__Enum.NUMBER_INT)
                  || format.isShape(JsonFormat.Shape.__Enum.NUMBER_FLOAT) ? java.lang.Boolean.valueOf(true) : null;
            var dtf = format.hasPattern() ? _useDateTimeFormatter(prov, format) : _formatter;
            return useTimestamp == _useTimestamp && dtf == _formatter ? this : withFormat(useTimestamp, dtf, _shape);
        }

        public bool useTimestamp(SerializerProvider provider)
        {
            if (_useTimestamp != null) return _useTimestamp.booleanValue();
            return _formatter == null && provider != null && provider.isEnabled(getTimestampsFeature());
        }

        public bool _useTimestampExplicitOnly(SerializerProvider provider) => _useTimestamp != null && _useTimestamp.booleanValue();

        public bool useNanoseconds(SerializerProvider provider) =>
            _useNanoseconds != null ? _useNanoseconds.booleanValue() : provider != null && provider.isEnabled(SerializationFeature.WRITE_DATE_TIMESTAMPS_AS_NANOSECONDS);

        public DateTimeFormatter _useDateTimeFormatter(SerializerProvider prov, JsonFormat.Value format) => DateTimeFormatter.ofPattern(format.getPattern());

        public SerializationFeature getTimestampsFeature() => SerializationFeature.WRITE_DATES_AS_TIMESTAMPS;

        public JavaType _integerListType(SerializerProvider prov) =>
            cachedJavaType ??= new JavaType(typeof(java.util.List), new JavaType(typeof(java.lang.Integer)));

        public override void serializeWithType(object value, JsonGenerator g, SerializerProvider provider, TypeSerializer typeSer)
        {
            var id = typeSer.writeTypePrefix(g, typeSer.typeId(value, serializationShape(provider)));
            serialize(value, g, provider);
            typeSer.writeTypeSuffix(g, id);
        }

        public virtual void acceptJsonFormatVisitor(JsonFormatVisitorWrapper visitor, JavaType typeHint)
        {
            if (useTimestamp(visitor.getProvider())) _acceptTimestampVisitor(visitor, typeHint);
            else visitor.expectStringFormat(typeHint)?.format(JsonValueFormat.DATE_TIME);
        }

        // Timestamps of most java.time types are arrays of integers.
        protected internal virtual void _acceptTimestampVisitor(JsonFormatVisitorWrapper visitor, JavaType typeHint) =>
            visitor.expectArrayFormat(_integerListType(visitor.getProvider()))?.itemsFormat(JsonFormatTypes.INTEGER);

        [Obsolete]
        public virtual JsonNode getSchema(SerializerProvider provider, java.lang.reflect.Type typeHint)
        {
            var schema = (databind.node.ObjectNode)JsonNode.wrap(new Newtonsoft.Json.Linq.JObject());
            return schema.put("type", provider != null && provider.isEnabled(SerializationFeature.WRITE_DATES_AS_TIMESTAMPS) ? "array" : "string");
        }
    }
}

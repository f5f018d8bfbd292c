// Stand-in for com.fasterxml.jackson.databind.ser.std.StdScalarSerializer (Jackson databind): serializers of values written as one JSON scalar.
using System.Runtime.Serialization;
using com.fasterxml.jackson.core;

namespace com.fasterxml.jackson.databind.ser.std
{
    [System.Serializable]
    public abstract class StdScalarSerializer : StdSerializer
    {
        protected StdScalarSerializer(java.lang.Class t) : base(t) { }
        protected StdScalarSerializer(SerializationInfo info, StreamingContext context) : base(info, context) { }

        // The value is a string-like scalar, so the type id wraps it (as an array) rather than going inside it.
        public override void serializeWithType(object value, JsonGenerator gen, SerializerProvider provider, jsontype.TypeSerializer typeSer)
        {
            var id = typeSer.writeTypePrefix(gen, typeSer.typeId(value, JsonToken.VALUE_STRING));
            serialize(value, gen, provider);
            typeSer.writeTypeSuffix(gen, id);
        }
    }
}

// Stand-in for com.fasterxml.jackson.databind.deser.std.StdDeserializer (Jackson databind).
using System.Runtime.Serialization;

namespace com.fasterxml.jackson.databind.deser.std
{
    [System.Serializable]
    public abstract class StdDeserializer : JsonDeserializer
    {
        protected readonly java.lang.Class _valueClass;

        protected StdDeserializer(java.lang.Class vc) { _valueClass = vc; }
        /// <summary>
        /// A null type gives a null value class; Jackson uses Object.class.
        /// </summary>
        protected StdDeserializer(JavaType valueType) { _valueClass = valueType?.getRawClass(); }
        protected StdDeserializer(SerializationInfo info, StreamingContext context) { }

        public override java.lang.Class handledType() => _valueClass;
    }
}

// Stand-in for com.fasterxml.jackson.databind.ser.std.StdSerializer (Jackson databind).
using System.Runtime.Serialization;

namespace com.fasterxml.jackson.databind.ser.std
{
    [System.Serializable]
    public abstract class StdSerializer : JsonSerializer
    {
        protected readonly java.lang.Class _handledType;

        protected StdSerializer(java.lang.Class t) { _handledType = t; }
        protected StdSerializer(JavaType type) { _handledType = type?.getRawClass(); }
        protected StdSerializer(SerializationInfo info, StreamingContext context) { }

        public override java.lang.Class handledType() => _handledType;
    }
}

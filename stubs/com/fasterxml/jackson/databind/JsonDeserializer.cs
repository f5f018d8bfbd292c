// Stand-in for com.fasterxml.jackson.databind.JsonDeserializer (Jackson databind).
using com.fasterxml.jackson.core;

namespace com.fasterxml.jackson.databind
{
    public abstract class JsonDeserializer : java.lang.Object
    {
        public abstract object deserialize(JsonParser p, DeserializationContext ctxt);

        public virtual java.lang.Class handledType() => null;
    }
}

// Stand-in for com.fasterxml.jackson.databind.JsonSerializer (Jackson databind).
using com.fasterxml.jackson.core;

namespace com.fasterxml.jackson.databind
{
    public abstract class JsonSerializer : java.lang.Object
    {
        public abstract void serialize(object value, JsonGenerator gen, SerializerProvider serializers);

        // Writing with a type id needs a serializer that knows its value's shape; the base has none.
        public virtual void serializeWithType(object value, JsonGenerator gen, SerializerProvider serializers, jsontype.TypeSerializer typeSer) =>
            throw new JsonMappingException("Type id handling not implemented for type " + java.lang.Object.instancehelper_getClass(value).getName()
                + " (by serializer of type " + getClass().getName() + ")");

        public virtual java.lang.Class handledType() => null;
    }
}

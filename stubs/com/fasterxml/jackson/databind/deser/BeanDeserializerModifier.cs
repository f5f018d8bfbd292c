// Stand-in for com.fasterxml.jackson.databind.deser.BeanDeserializerModifier (Jackson databind).
using System.Runtime.Serialization;

namespace com.fasterxml.jackson.databind.deser
{
    [System.Serializable]
    public abstract class BeanDeserializerModifier : java.lang.Object
    {
        protected BeanDeserializerModifier() { }
        protected BeanDeserializerModifier(SerializationInfo info, StreamingContext context) { }

        // Called with the deserializer built for a bean (or abstract) type; the result replaces it.
        public virtual JsonDeserializer modifyDeserializer(DeserializationConfig config, BeanDescription beanDesc, JsonDeserializer deserializer) => deserializer;
    }
}

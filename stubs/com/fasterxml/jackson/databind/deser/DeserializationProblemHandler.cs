// Stand-in for com.fasterxml.jackson.databind.deser.DeserializationProblemHandler (Jackson databind).
namespace com.fasterxml.jackson.databind.deser
{
    public abstract class DeserializationProblemHandler : java.lang.Object
    {
        // Returned by handlers that leave a problem to the next handler (or to the default failure).
        public static readonly object NOT_HANDLED = new java.lang.Object();

        public virtual bool handleUnknownProperty(DeserializationContext ctxt, core.JsonParser p, JsonDeserializer deserializer, object beanOrClass, string propertyName) => false;

        public virtual object handleWeirdStringValue(DeserializationContext ctxt, java.lang.Class targetType, string valueToConvert, string failureMsg) => NOT_HANDLED;

        public virtual JavaType handleMissingTypeId(DeserializationContext ctxt, JavaType baseType, jsontype.TypeIdResolver idResolver, string failureMsg) => null;
    }
}

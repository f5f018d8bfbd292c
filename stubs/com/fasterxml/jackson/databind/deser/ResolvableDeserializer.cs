// Stand-in for com.fasterxml.jackson.databind.deser.ResolvableDeserializer (Jackson databind).
namespace com.fasterxml.jackson.databind.deser
{
    public interface ResolvableDeserializer
    {
        void resolve(DeserializationContext ctxt);
    }
}

// Stand-in for com.fasterxml.jackson.databind.jsonFormatVisitors.JsonFormatVisitorWrapper (Jackson databind): receives the JSON shape a serializer writes.
namespace com.fasterxml.jackson.databind.jsonFormatVisitors
{
    public interface JsonFormatVisitorWrapper
    {
        SerializerProvider getProvider();
        JsonStringFormatVisitor expectStringFormat(JavaType type);
        JsonArrayFormatVisitor expectArrayFormat(JavaType type);
    }
}

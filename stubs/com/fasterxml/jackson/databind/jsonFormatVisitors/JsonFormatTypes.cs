// Stand-in for com.fasterxml.jackson.databind.jsonFormatVisitors.JsonFormatTypes (Jackson databind): the JSON Schema value types.
namespace com.fasterxml.jackson.databind.jsonFormatVisitors
{
    public enum JsonFormatTypes { STRING, NUMBER, INTEGER, BOOLEAN, OBJECT, ARRAY, NULL, ANY }
}

// Stand-in for com.fasterxml.jackson.databind.jsonFormatVisitors.JsonValueFormat (Jackson databind): format names of JSON Schema strings.
namespace com.fasterxml.jackson.databind.jsonFormatVisitors
{
    public enum JsonValueFormat { DATE, DATE_TIME, TIME, DURATION }
}

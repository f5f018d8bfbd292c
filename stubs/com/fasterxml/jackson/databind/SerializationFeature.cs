// Stand-in for com.fasterxml.jackson.databind.SerializationFeature (Jackson databind): the on/off settings of serialization.
namespace com.fasterxml.jackson.databind
{
    public enum SerializationFeature
    {
        INDENT_OUTPUT, FAIL_ON_EMPTY_BEANS, WRITE_DATES_AS_TIMESTAMPS, WRITE_DURATIONS_AS_TIMESTAMPS,
        WRITE_DATE_TIMESTAMPS_AS_NANOSECONDS, WRITE_ENUMS_USING_TO_STRING
    }
}

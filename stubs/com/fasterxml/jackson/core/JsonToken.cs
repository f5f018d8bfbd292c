// Stand-in for com.fasterxml.jackson.core.JsonToken (Jackson core).
namespace com.fasterxml.jackson.core
{
    /// <summary>
    /// Jackson's per-token methods, such as isNumeric, are absent here.
    /// </summary>
    public enum JsonToken
    {
        NOT_AVAILABLE, START_OBJECT, END_OBJECT, START_ARRAY, END_ARRAY, FIELD_NAME, VALUE_EMBEDDED_OBJECT,
        VALUE_STRING, VALUE_NUMBER_INT, VALUE_NUMBER_FLOAT, VALUE_TRUE, VALUE_FALSE, VALUE_NULL
    }
}

// Stand-in for com.fasterxml.jackson.databind.jsonFormatVisitors.JsonArrayFormatVisitor (Jackson databind).
namespace com.fasterxml.jackson.databind.jsonFormatVisitors
{
    public interface JsonArrayFormatVisitor
    {
        /// <summary>
        /// Jackson also declares an overload taking a visitable handler and element type.
        /// </summary>
        void itemsFormat(JsonFormatTypes format);
    }
}

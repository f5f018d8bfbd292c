// Stand-in for com.fasterxml.jackson.databind.jsonFormatVisitors.JsonStringFormatVisitor (Jackson databind).
namespace com.fasterxml.jackson.databind.jsonFormatVisitors
{
    public interface JsonStringFormatVisitor
    {
        void format(JsonValueFormat format);
    }
}

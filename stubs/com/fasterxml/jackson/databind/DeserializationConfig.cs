// Stand-in for com.fasterxml.jackson.databind.DeserializationConfig (Jackson databind): the reading settings of one mapper.
namespace com.fasterxml.jackson.databind
{
    public sealed class DeserializationConfig : java.lang.Object
    {
        internal readonly ObjectMapper mapper;

        internal DeserializationConfig(ObjectMapper mapper) { this.mapper = mapper; }
    }
}

// Stand-in for com.fasterxml.jackson.databind.ObjectWriter (Jackson databind): a mapper's writing with settings of its own (here: indentation).
namespace com.fasterxml.jackson.databind
{
    public class ObjectWriter : java.lang.Object
    {
        private readonly ObjectMapper mapper;
        private readonly bool indent;

        internal ObjectWriter(ObjectMapper mapper, bool indent) { this.mapper = mapper; this.indent = indent; }

        public string writeValueAsString(object value) => mapper.write(value, indent);
    }
}

// Stand-in for com.fasterxml.jackson.databind.node.ObjectNode (Jackson databind): a JSON object node.
using Newtonsoft.Json.Linq;

namespace com.fasterxml.jackson.databind.node
{
    public sealed class ObjectNode : JsonNode
    {
        internal ObjectNode(JObject o) : base(o) { }

        private JObject obj => (JObject)t;

        public ObjectNode put(string fieldName, string v)
        {
            obj[fieldName] = v == null ? JValue.CreateNull() : new JValue(v);
            return this;
        }

        public JsonNode remove(string fieldName)
        {
            if (!obj.TryGetValue(fieldName, out var old)) return null;
            obj.Remove(fieldName);
            return wrap(old);
        }
    }
}

// Stand-in for com.fasterxml.jackson.databind.JsonNode (Jackson databind): a view of one Newtonsoft.Json token of a tree.
using com.fasterxml.jackson.core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace com.fasterxml.jackson.databind
{
    public class JsonNode : java.lang.Object, TreeNode
    {
        internal readonly JToken t;

        internal JsonNode(JToken t) { this.t = t; }

        /// <summary>
        /// Only objects get a subclass here. Arrays and scalars stay plain JsonNode, where Jackson
        /// uses ArrayNode, TextNode, IntNode and the like.
        /// </summary>
        internal static JsonNode wrap(JToken t) => t is JObject o ? new node.ObjectNode(o) : new JsonNode(t ?? JValue.CreateNull());

        public JsonNode get(string fieldName) => t is JObject o && o.TryGetValue(fieldName, out var v) ? wrap(v) : null;

        public bool isNull() => t.Type == JTokenType.Null;

        // Value nodes give their text ("null" for null), containers give "".
        public string asText()
        {
            switch (t.Type)
            {
                case JTokenType.Object: case JTokenType.Array: return "";
                case JTokenType.Null: return "null";
                case JTokenType.Boolean: return (bool)t ? "true" : "false";
                case JTokenType.String: return (string)t;
                default: return t.ToString(Formatting.None);
            }
        }

        public override bool equals(object o) => o is JsonNode n && JToken.DeepEquals(t, n.t);
        public override int hashCode() => new JTokenEqualityComparer().GetHashCode(t);
        public override string toString() => t.ToString(Formatting.None);
    }
}

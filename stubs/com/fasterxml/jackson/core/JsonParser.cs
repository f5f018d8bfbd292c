// Stand-in for com.fasterxml.jackson.core.JsonParser (Jackson core): positioned on one value of a Newtonsoft.Json token tree.
using Newtonsoft.Json.Linq;

namespace com.fasterxml.jackson.core
{
    public class JsonParser : java.lang.Object, java.io.Closeable
    {
        internal readonly JToken token;
        private readonly ObjectCodec codec;

        internal JsonParser(JToken token, ObjectCodec codec) { this.token = token ?? JValue.CreateNull(); this.codec = codec; }

        public virtual ObjectCodec getCodec() => codec;
        public virtual JsonToken getCurrentToken() => currentToken();

        /// <summary>
        /// Jackson reports null before the first nextToken. This stub always reports the token of
        /// its single value.
        /// </summary>
        public virtual JsonToken currentToken()
        {
            switch (token.Type)
            {
                case JTokenType.Object: return JsonToken.START_OBJECT;
                case JTokenType.Array: return JsonToken.START_ARRAY;
                case JTokenType.Integer: return JsonToken.VALUE_NUMBER_INT;
                case JTokenType.Float: return JsonToken.VALUE_NUMBER_FLOAT;
                case JTokenType.Boolean: return (bool)token ? JsonToken.VALUE_TRUE : JsonToken.VALUE_FALSE;
                case JTokenType.Null: case JTokenType.Undefined: return JsonToken.VALUE_NULL;
                case JTokenType.String: return JsonToken.VALUE_STRING;
                default: return JsonToken.VALUE_EMBEDDED_OBJECT;
            }
        }

        // The textual form of the current token: the string itself, a number's digits, "true"/"false"/"null", or "{" / "[".
        public virtual string getText()
        {
            switch (token.Type)
            {
                case JTokenType.Object: return "{";
                case JTokenType.Array: return "[";
                case JTokenType.Null: case JTokenType.Undefined: return "null";
                case JTokenType.Boolean: return (bool)token ? "true" : "false";
                case JTokenType.String: return (string)token;
                default: return token.ToString(Newtonsoft.Json.Formatting.None);
            }
        }

        /// <summary>
        /// This does nothing here, whereas Jackson's close marks the parser closed and may release
        /// its input.
        /// </summary>
        public virtual void close() { }
    }
}

// Stand-in for com.fasterxml.jackson.databind.JsonMappingException (Jackson databind).
namespace com.fasterxml.jackson.databind
{
    [System.Serializable]
    public class JsonMappingException : core.JsonProcessingException
    {
        public JsonMappingException(string msg) : base(msg) { }
        public JsonMappingException(string msg, System.Exception cause) : base(msg, cause) { }
    }
}

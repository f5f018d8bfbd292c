// Stand-in for com.fasterxml.jackson.core.JsonProcessingException (Jackson core).
namespace com.fasterxml.jackson.core
{
    [System.Serializable]
    public class JsonProcessingException : JacksonException
    {
        /// <summary>
        /// No input location is recorded, unlike Jackson's exception.
        /// </summary>
        public JsonProcessingException(string message) : base(message, null) { }
        public JsonProcessingException(string message, System.Exception cause) : base(message, cause) { }
    }
}

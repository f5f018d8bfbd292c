// Stand-in for com.fasterxml.jackson.core.JacksonException (Jackson core).
namespace com.fasterxml.jackson.core
{
    [System.Serializable]
    public abstract class JacksonException : java.io.IOException
    {
        protected JacksonException(string message, System.Exception cause) : base(message, cause) { }
    }
}

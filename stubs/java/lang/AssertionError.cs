// Stand-in for java.lang.AssertionError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class AssertionError : Error
    {
        public AssertionError() { }
        public AssertionError(string message) : base(message) { }
        public AssertionError(string message, global::System.Exception cause) : base(message, cause) { }
        // Java's AssertionError(Object): the detail is the object's string form, a throwable becomes the cause.
        public AssertionError(object detail) : base(String.valueOf(detail), detail as global::System.Exception) { }
#pragma warning disable SYSLIB0051
        protected AssertionError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

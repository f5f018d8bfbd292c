// Stand-in for java.lang.NullPointerException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class NullPointerException : RuntimeException
    {
        public NullPointerException() { }
        public NullPointerException(string message) : base(message) { }
        public NullPointerException(string message, global::System.Exception cause) : base(message, cause) { }
        public NullPointerException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected NullPointerException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

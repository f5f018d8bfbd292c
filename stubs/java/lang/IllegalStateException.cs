// Stand-in for java.lang.IllegalStateException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
        public IllegalStateException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalStateException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected IllegalStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

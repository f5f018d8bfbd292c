// Stand-in for java.lang.UnsupportedOperationException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }
        public UnsupportedOperationException(string message) : base(message) { }
        public UnsupportedOperationException(string message, global::System.Exception cause) : base(message, cause) { }
        public UnsupportedOperationException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected UnsupportedOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.lang.SecurityException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class SecurityException : RuntimeException
    {
        public SecurityException() { }
        public SecurityException(string message) : base(message) { }
        public SecurityException(string message, global::System.Exception cause) : base(message, cause) { }
        public SecurityException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected SecurityException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.lang.ReflectiveOperationException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class ReflectiveOperationException : Exception
    {
        public ReflectiveOperationException() { }
        public ReflectiveOperationException(string message) : base(message) { }
        public ReflectiveOperationException(string message, global::System.Exception cause) : base(message, cause) { }
        public ReflectiveOperationException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected ReflectiveOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.lang.IllegalAccessException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class IllegalAccessException : ReflectiveOperationException
    {
        public IllegalAccessException() { }
        public IllegalAccessException(string message) : base(message) { }
        public IllegalAccessException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalAccessException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected IllegalAccessException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

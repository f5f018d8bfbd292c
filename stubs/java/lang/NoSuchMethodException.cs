// Stand-in for java.lang.NoSuchMethodException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class NoSuchMethodException : ReflectiveOperationException
    {
        public NoSuchMethodException() { }
        public NoSuchMethodException(string message) : base(message) { }
        public NoSuchMethodException(string message, global::System.Exception cause) : base(message, cause) { }
        public NoSuchMethodException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected NoSuchMethodException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

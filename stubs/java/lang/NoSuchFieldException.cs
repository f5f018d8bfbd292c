// Stand-in for java.lang.NoSuchFieldException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class NoSuchFieldException : ReflectiveOperationException
    {
        public NoSuchFieldException() { }
        public NoSuchFieldException(string message) : base(message) { }
        public NoSuchFieldException(string message, global::System.Exception cause) : base(message, cause) { }
        public NoSuchFieldException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected NoSuchFieldException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

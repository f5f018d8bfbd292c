// Stand-in for java.lang.reflect.InvocationTargetException (Java class library).
using System.Runtime.Serialization;

namespace java.lang.reflect
{
    [global::System.Serializable]
    public class InvocationTargetException : java.lang.ReflectiveOperationException
    {
        public InvocationTargetException() { }
        public InvocationTargetException(string message) : base(message) { }
        public InvocationTargetException(string message, global::System.Exception cause) : base(message, cause) { }
        public InvocationTargetException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected InvocationTargetException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
        public InvocationTargetException(global::System.Exception target, string message, bool unused) : base(message, target) { }
        public global::System.Exception getTargetException() => getCause();
    }
}

// Stand-in for java.lang.InstantiationException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class InstantiationException : ReflectiveOperationException
    {
        public InstantiationException() { }
        public InstantiationException(string message) : base(message) { }
        public InstantiationException(string message, global::System.Exception cause) : base(message, cause) { }
        public InstantiationException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected InstantiationException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.lang.ClassCastException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class ClassCastException : RuntimeException
    {
        public ClassCastException() { }
        public ClassCastException(string message) : base(message) { }
        public ClassCastException(string message, global::System.Exception cause) : base(message, cause) { }
        public ClassCastException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected ClassCastException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

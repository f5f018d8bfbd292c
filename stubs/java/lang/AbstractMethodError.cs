// Stand-in for java.lang.AbstractMethodError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class AbstractMethodError : IncompatibleClassChangeError
    {
        public AbstractMethodError() { }
        public AbstractMethodError(string message) : base(message) { }
        public AbstractMethodError(string message, global::System.Exception cause) : base(message, cause) { }
        public AbstractMethodError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected AbstractMethodError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

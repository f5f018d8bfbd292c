// Stand-in for java.lang.IncompatibleClassChangeError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class IncompatibleClassChangeError : LinkageError
    {
        public IncompatibleClassChangeError() { }
        public IncompatibleClassChangeError(string message) : base(message) { }
        public IncompatibleClassChangeError(string message, global::System.Exception cause) : base(message, cause) { }
        public IncompatibleClassChangeError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected IncompatibleClassChangeError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

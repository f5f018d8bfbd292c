// Stand-in for java.lang.InternalError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class InternalError : VirtualMachineError
    {
        public InternalError() { }
        public InternalError(string message) : base(message) { }
        public InternalError(string message, global::System.Exception cause) : base(message, cause) { }
        public InternalError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected InternalError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

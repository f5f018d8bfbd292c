// Stand-in for java.lang.OutOfMemoryError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class OutOfMemoryError : VirtualMachineError
    {
        public OutOfMemoryError() { }
        public OutOfMemoryError(string message) : base(message) { }
        public OutOfMemoryError(string message, global::System.Exception cause) : base(message, cause) { }
        public OutOfMemoryError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected OutOfMemoryError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

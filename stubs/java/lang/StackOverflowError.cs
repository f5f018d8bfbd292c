// Stand-in for java.lang.StackOverflowError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class StackOverflowError : VirtualMachineError
    {
        public StackOverflowError() { }
        public StackOverflowError(string message) : base(message) { }
        public StackOverflowError(string message, global::System.Exception cause) : base(message, cause) { }
        public StackOverflowError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected StackOverflowError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

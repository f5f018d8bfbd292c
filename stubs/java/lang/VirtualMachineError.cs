// Stand-in for java.lang.VirtualMachineError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    /// <summary>
    /// Not abstract here, unlike Java.
    /// </summary>
    [global::System.Serializable]
    public class VirtualMachineError : Error
    {
        public VirtualMachineError() { }
        public VirtualMachineError(string message) : base(message) { }
        public VirtualMachineError(string message, global::System.Exception cause) : base(message, cause) { }
        public VirtualMachineError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected VirtualMachineError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

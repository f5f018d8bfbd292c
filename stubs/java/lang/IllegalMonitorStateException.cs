// Stand-in for java.lang.IllegalMonitorStateException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class IllegalMonitorStateException : RuntimeException
    {
        public IllegalMonitorStateException() { }
        public IllegalMonitorStateException(string message) : base(message) { }
        public IllegalMonitorStateException(string message, global::System.Exception cause) : base(message, cause) { }
        public IllegalMonitorStateException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected IllegalMonitorStateException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

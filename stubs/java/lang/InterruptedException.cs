// Stand-in for java.lang.InterruptedException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class InterruptedException : Exception
    {
        public InterruptedException() { }
        public InterruptedException(string message) : base(message) { }
        public InterruptedException(string message, global::System.Exception cause) : base(message, cause) { }
        public InterruptedException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected InterruptedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.lang.CloneNotSupportedException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class CloneNotSupportedException : Exception
    {
        public CloneNotSupportedException() { }
        public CloneNotSupportedException(string message) : base(message) { }
        public CloneNotSupportedException(string message, global::System.Exception cause) : base(message, cause) { }
        public CloneNotSupportedException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected CloneNotSupportedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

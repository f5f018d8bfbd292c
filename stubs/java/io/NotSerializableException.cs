// Stand-in for java.io.NotSerializableException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class NotSerializableException : ObjectStreamException
    {
        public NotSerializableException() { }
        public NotSerializableException(string message) : base(message) { }
        public NotSerializableException(string message, System.Exception cause) : base(message, cause) { }
        public NotSerializableException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected NotSerializableException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.io.StreamCorruptedException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class StreamCorruptedException : ObjectStreamException
    {
        public StreamCorruptedException() { }
        public StreamCorruptedException(string message) : base(message) { }
        public StreamCorruptedException(string message, System.Exception cause) : base(message, cause) { }
        public StreamCorruptedException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected StreamCorruptedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.io.EOFException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class EOFException : IOException
    {
        public EOFException() { }
        public EOFException(string message) : base(message) { }
        public EOFException(string message, System.Exception cause) : base(message, cause) { }
        public EOFException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected EOFException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

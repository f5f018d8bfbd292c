// Stand-in for java.io.InvalidClassException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class InvalidClassException : ObjectStreamException
    {
        public InvalidClassException() { }
        public InvalidClassException(string message) : base(message) { }
        public InvalidClassException(string message, System.Exception cause) : base(message, cause) { }
        public InvalidClassException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected InvalidClassException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

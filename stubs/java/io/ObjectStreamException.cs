// Stand-in for java.io.ObjectStreamException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    /// <summary>
    /// Instances can be created here, unlike Java, where ObjectStreamException is abstract.
    /// </summary>
    [System.Serializable]
    public class ObjectStreamException : IOException
    {
        public ObjectStreamException() { }
        public ObjectStreamException(string message) : base(message) { }
        public ObjectStreamException(string message, System.Exception cause) : base(message, cause) { }
        public ObjectStreamException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected ObjectStreamException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

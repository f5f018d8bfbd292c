// Stand-in for java.lang.IndexOutOfBoundsException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException() { }
        public IndexOutOfBoundsException(string message) : base(message) { }
        public IndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
        public IndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected IndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
        public IndexOutOfBoundsException(int index) : base("Index out of range: " + index) { }
    }
}

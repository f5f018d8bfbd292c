// Stand-in for java.lang.NegativeArraySizeException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class NegativeArraySizeException : RuntimeException
    {
        public NegativeArraySizeException() { }
        public NegativeArraySizeException(string message) : base(message) { }
        public NegativeArraySizeException(string message, global::System.Exception cause) : base(message, cause) { }
        public NegativeArraySizeException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected NegativeArraySizeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

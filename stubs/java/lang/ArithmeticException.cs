// Stand-in for java.lang.ArithmeticException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class ArithmeticException : RuntimeException
    {
        public ArithmeticException() { }
        public ArithmeticException(string message) : base(message) { }
        public ArithmeticException(string message, global::System.Exception cause) : base(message, cause) { }
        public ArithmeticException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected ArithmeticException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

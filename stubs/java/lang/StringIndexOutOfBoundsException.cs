// Stand-in for java.lang.StringIndexOutOfBoundsException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class StringIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public StringIndexOutOfBoundsException() { }
        public StringIndexOutOfBoundsException(string message) : base(message) { }
        public StringIndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
        public StringIndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected StringIndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
        public StringIndexOutOfBoundsException(int index) : base("String index out of range: " + index) { }
    }
}

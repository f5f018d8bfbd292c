// Stand-in for java.lang.ArrayIndexOutOfBoundsException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class ArrayIndexOutOfBoundsException : IndexOutOfBoundsException
    {
        public ArrayIndexOutOfBoundsException() { }
        public ArrayIndexOutOfBoundsException(string message) : base(message) { }
        public ArrayIndexOutOfBoundsException(string message, global::System.Exception cause) : base(message, cause) { }
        public ArrayIndexOutOfBoundsException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected ArrayIndexOutOfBoundsException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
        public ArrayIndexOutOfBoundsException(int index) : base("Array index out of range: " + index) { }
    }
}

// Stand-in for java.lang.ArrayStoreException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class ArrayStoreException : RuntimeException
    {
        public ArrayStoreException() { }
        public ArrayStoreException(string message) : base(message) { }
        public ArrayStoreException(string message, global::System.Exception cause) : base(message, cause) { }
        public ArrayStoreException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected ArrayStoreException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

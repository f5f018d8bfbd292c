// Stand-in for java.io.UnsupportedEncodingException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class UnsupportedEncodingException : IOException
    {
        public UnsupportedEncodingException() { }
        public UnsupportedEncodingException(string message) : base(message) { }
        public UnsupportedEncodingException(string message, System.Exception cause) : base(message, cause) { }
        public UnsupportedEncodingException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected UnsupportedEncodingException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.io.IOException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class IOException : java.lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
        public IOException(string message, System.Exception cause) : base(message, cause) { }
        public IOException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected IOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.lang.Error (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class Error : Throwable
    {
        public Error() { }
        public Error(string message) : base(message) { }
        public Error(string message, global::System.Exception cause) : base(message, cause) { }
        public Error(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected Error(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

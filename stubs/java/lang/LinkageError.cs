// Stand-in for java.lang.LinkageError (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class LinkageError : Error
    {
        public LinkageError() { }
        public LinkageError(string message) : base(message) { }
        public LinkageError(string message, global::System.Exception cause) : base(message, cause) { }
        public LinkageError(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected LinkageError(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

// Stand-in for java.io.UncheckedIOException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class UncheckedIOException : java.lang.RuntimeException
    {
        public UncheckedIOException() { }
        public UncheckedIOException(string message) : base(message) { }
        /// <summary>
        /// Any cause is accepted, including null, whereas Java requires a non-null IOException.
        /// </summary>
        public UncheckedIOException(string message, System.Exception cause) : base(message, cause) { }
        public UncheckedIOException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected UncheckedIOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

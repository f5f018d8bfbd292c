// Stand-in for java.io.FileNotFoundException (Java class library).
using System.Runtime.Serialization;

namespace java.io
{
    [System.Serializable]
    public class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }
        public FileNotFoundException(string message) : base(message) { }
        public FileNotFoundException(string message, System.Exception cause) : base(message, cause) { }
        public FileNotFoundException(System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected FileNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
    }
}

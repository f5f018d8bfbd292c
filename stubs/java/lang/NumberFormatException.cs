// Stand-in for java.lang.NumberFormatException (Java class library).
using System.Runtime.Serialization;

namespace java.lang
{
    [global::System.Serializable]
    public class NumberFormatException : IllegalArgumentException
    {
        public NumberFormatException() { }
        public NumberFormatException(string message) : base(message) { }
        public NumberFormatException(string message, global::System.Exception cause) : base(message, cause) { }
        public NumberFormatException(global::System.Exception cause) : base(cause) { }
#pragma warning disable SYSLIB0051
        protected NumberFormatException(SerializationInfo info, StreamingContext context) : base(info, context) { }
#pragma warning restore SYSLIB0051
        internal static NumberFormatException forInputString(string s, int radix) =>
            new NumberFormatException("For input string: \"" + s + "\"" + (radix == 10 ? "" : " under radix " + radix));
    }
}

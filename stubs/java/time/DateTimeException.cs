// Stand-in for java.time.DateTimeException (Java class library).
namespace java.time
{
    public class DateTimeException : java.lang.RuntimeException
    {
        public DateTimeException(string message) : base(message) { }
        public DateTimeException(string message, global::System.Exception cause) : base(message, cause) { }
    }
}

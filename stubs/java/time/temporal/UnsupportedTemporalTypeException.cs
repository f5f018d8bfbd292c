// Stand-in for java.time.temporal.UnsupportedTemporalTypeException (Java class library).
namespace java.time.temporal
{
    public class UnsupportedTemporalTypeException : java.time.DateTimeException
    {
        public UnsupportedTemporalTypeException(string message) : base(message) { }
    }
}

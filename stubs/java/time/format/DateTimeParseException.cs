// Stand-in for java.time.format.DateTimeParseException (Java class library).
namespace java.time.format
{
    public class DateTimeParseException : java.time.DateTimeException
    {
        private readonly string parsedString;
        private readonly int errorIndex;

        public DateTimeParseException(string message, string parsedData, int errorIndex) : base(message)
        {
            parsedString = parsedData;
            this.errorIndex = errorIndex;
        }

        public DateTimeParseException(string message, string parsedData, int errorIndex, global::System.Exception cause) : base(message, cause)
        {
            parsedString = parsedData;
            this.errorIndex = errorIndex;
        }

        public string getParsedString() => parsedString;
        public int getErrorIndex() => errorIndex;
    }
}

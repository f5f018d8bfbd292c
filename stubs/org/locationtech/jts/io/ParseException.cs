// Stand-in for org.locationtech.jts.io.ParseException (JTS).
namespace org.locationtech.jts.io
{
	public class ParseException : java.lang.Exception
	{
		public ParseException(string message) : base(message) { }
	}
}

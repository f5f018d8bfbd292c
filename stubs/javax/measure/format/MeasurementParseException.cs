// Stand-in for javax.measure.format.MeasurementParseException (JSR 363 units of measurement API).
namespace javax.measure.format
{
	public class MeasurementParseException : javax.measure.MeasurementException
	{
		public MeasurementParseException(string message, string parsedData, int position)
			: base(message + " (\"" + parsedData + "\" at index " + position + ")") { }
	}
}

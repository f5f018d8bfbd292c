// Stand-in for javax.measure.MeasurementException (JSR 363 units of measurement API).
namespace javax.measure
{
	public class MeasurementException : java.lang.RuntimeException
	{
		public MeasurementException(string message) : base(message) { }
	}
}

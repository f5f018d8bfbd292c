// Stand-in for javax.measure.UnconvertibleException (JSR 363 units of measurement API).
namespace javax.measure
{
	public class UnconvertibleException : MeasurementException
	{
		public UnconvertibleException(string message) : base(message) { }
	}
}

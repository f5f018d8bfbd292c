// Stand-in for tec.units.ri.unit.MetricPrefix (JSR 363 reference implementation).
using System.Numerics;

namespace tec.units.ri.unit
{
	public sealed class MetricPrefix : java.lang.Object
	{
		// Symbol and power of ten of each SI prefix; "da" before "d" so the parser tries it first.
		internal static readonly (string, int)[] all =
		{
			("da", 1), ("Y", 24), ("Z", 21), ("E", 18), ("P", 15), ("T", 12), ("G", 9), ("M", 6), ("k", 3), ("h", 2),
			("d", -1), ("c", -2), ("m", -3), ("µ", -6), ("n", -9), ("p", -12), ("f", -15), ("a", -18), ("z", -21), ("y", -24),
		};

		internal static AbstractUnit apply(string symbol, int exponent, AbstractUnit unit)
			=> exponent >= 0 ? unit.scale(symbol, BigInteger.Pow(10, exponent), 1) : unit.scale(symbol, 1, BigInteger.Pow(10, -exponent));

		public static javax.measure.Unit KILO(javax.measure.Unit unit) => apply("k", 3, (AbstractUnit)unit);

		public static javax.measure.Unit MILLI(javax.measure.Unit unit) => apply("m", -3, (AbstractUnit)unit);

		private MetricPrefix() { }
	}
}

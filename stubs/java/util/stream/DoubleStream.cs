// Stand-in for java.util.stream.DoubleStream (Java class library).
using System.Collections.Generic;
using System.Linq;
using java.util.function;

namespace java.util.stream
{
	public class DoubleStream : BaseStream.Stage<double>, BaseStream
	{
		internal DoubleStream(BaseStream.Pipeline pl, IEnumerable<double> seq) : base(pl, seq) { }

		/// <summary>
		/// Java's parallel returns DoubleStream; this one gives BaseStream, so chained calls need a
		/// cast.
		/// </summary>
		public BaseStream parallel() { Flag(true); return this; }

		public double[] toArray() => Use().ToArray();
		public double sum() => Sum(Use(), out _);
		public bool anyMatch(DoublePredicate p) => Use().Any(p.test);

		public OptionalDouble average()
		{
			double s = Sum(Use(), out long n);
			return n == 0 ? OptionalDouble.empty() : OptionalDouble.of(s / n);
		}

		// Java's Math.max: NaN wins, and 0.0 is greater than -0.0 (as with .NET's Math.Max).
		public OptionalDouble max() => Reduce(System.Math.Max);
		public OptionalDouble reduce(DoubleBinaryOperator op) => Reduce(op.applyAsDouble);

		private OptionalDouble Reduce(System.Func<double, double, double> f) => Fold(f, out var r) ? OptionalDouble.of(r) : OptionalDouble.empty();

		// Java's compensated (Kahan) summation of doubles.
		private static double Sum(IEnumerable<double> s, out long count)
		{
			double sum = 0, c = 0, simple = 0;
			count = 0;
			foreach (var d in s)
			{
				double y = d - c, t = sum + y;
				c = (t - sum) - y;
				sum = t;
				simple += d;
				count++;
			}
			double r = sum - c;
			return double.IsNaN(r) && double.IsInfinity(simple) ? simple : r;
		}
	}
}

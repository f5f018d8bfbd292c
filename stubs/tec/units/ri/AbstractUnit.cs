// Stand-in for tec.units.ri.AbstractUnit (JSR 363 reference implementation): a unit as symbol, dimension and exact factor to its system unit.
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using MeasurementParseException = javax.measure.format.MeasurementParseException;

namespace tec.units.ri
{
	public class AbstractUnit : java.lang.Object, javax.measure.Unit
	{
		private readonly string symbol;
		// Exponents of length, mass and time.
		private readonly int[] dim;
		// A value in this unit is value * num / den in the system unit (m, kg, s and their products).
		private readonly BigInteger num, den;

		internal AbstractUnit(string symbol, int[] dim, BigInteger num, BigInteger den)
		{
			var g = BigInteger.GreatestCommonDivisor(num, den);
			this.symbol = symbol;
			this.dim = dim;
			this.num = num / g;
			this.den = den / g;
		}

		internal static readonly javax.measure.Unit ONE = new AbstractUnit("", new[] { 0, 0, 0 }, 1, 1);

		private string term => symbol.Length == 0 ? "1" : symbol.IndexOfAny(new[] { '/', '·' }) < 0 ? symbol : "(" + symbol + ")";

		internal AbstractUnit scale(string prefix, BigInteger n, BigInteger d) => new AbstractUnit(prefix + term, dim, num * n, den * d);

		internal AbstractUnit times(AbstractUnit that) => new AbstractUnit(term + "·" + that.term, dim.Zip(that.dim, (a, b) => a + b).ToArray(), num * that.num, den * that.den);

		internal AbstractUnit per(AbstractUnit that) => new AbstractUnit(term + "/" + that.term, dim.Zip(that.dim, (a, b) => a - b).ToArray(), num * that.den, den * that.num);

		private AbstractUnit pow(int n)
		{
			var p = BigInteger.Pow(n > 0 ? num : den, System.Math.Abs(n));
			var q = BigInteger.Pow(n > 0 ? den : num, System.Math.Abs(n));
			return new AbstractUnit(term + (n == 2 ? "²" : n == 3 ? "³" : "^" + n), dim.Select(e => e * n).ToArray(), p, q);
		}

		public virtual bool isCompatible(javax.measure.Unit that) => that is AbstractUnit u && dim.SequenceEqual(u.dim);

		// The value converted from this unit into the other, multiplying before dividing (m to mm is * 1000).
		internal double convert(double value, AbstractUnit to)
		{
			if (!isCompatible(to)) throw new javax.measure.UnconvertibleException(symbol + " is not compatible with " + to.symbol);
			BigInteger n = num * to.den, d = den * to.num, g = BigInteger.GreatestCommonDivisor(n, d);
			return value * (double)(n / g) / (double)(d / g);
		}

		public override bool equals(object o) => o is AbstractUnit u && dim.SequenceEqual(u.dim) && num == u.num && den == u.den;

		public override int hashCode() => (((dim[0] * 31 + dim[1]) * 31 + dim[2]) * 31 + num.GetHashCode()) * 31 + den.GetHashCode();

		public override string toString() => symbol;

		// Terms such as km, m/s, km/h, m², s^-1 joined by '/', '·' or '*'.
		private static readonly Regex Term = new Regex(@"\G\s*([/·*]?)\s*([^\s/·*^²³()0-9]+)(?:\^(-?[0-9]+)|([²³]))?\s*");

		internal static AbstractUnit parse(string text, int from)
		{
			var unit = (AbstractUnit)ONE;
			for (int at = from; at < text.Length && text.Substring(at).Trim().Length > 0;)
			{
				var m = Term.Match(text, at);
				if (!m.Success || (at > from && m.Groups[1].Length == 0)) throw new MeasurementParseException("Cannot parse unit", text, at);
				var u = bySymbol(m.Groups[2].Value) ?? throw new MeasurementParseException("Unknown unit symbol " + m.Groups[2].Value, text, at);
				int p = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : m.Groups[4].Success ? (m.Groups[4].Value == "²" ? 2 : 3) : 1;
				if (p != 1) u = u.pow(p);
				unit = m.Groups[1].Value == "/" ? unit.per(u) : ReferenceEquals(unit, ONE) ? u : unit.times(u);
				at += m.Length;
			}
			return unit;
		}

		// A labelled unit, else a prefix followed by a labelled unit ("min" is minutes, "mm" millimetres).
		private static AbstractUnit bySymbol(string s)
		{
			if (tec.units.ri.unit.Units.labelled.TryGetValue(s, out var u)) return u;
			foreach (var (p, e) in tec.units.ri.unit.MetricPrefix.all)
				if (s.Length > p.Length && s.StartsWith(p, System.StringComparison.Ordinal) && tec.units.ri.unit.Units.labelled.TryGetValue(s.Substring(p.Length), out u))
					return tec.units.ri.unit.MetricPrefix.apply(p, e, u);
			return null;
		}
	}
}

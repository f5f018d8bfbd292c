// Stand-in for tec.units.ri.format.QuantityFormat (JSR 363 reference implementation): "<number> <unit>", e.g. "1200.0 km".
using System.Globalization;
using javax.measure;
using javax.measure.format;

namespace tec.units.ri.format
{
	public class QuantityFormat : java.lang.Object
	{
		private static readonly QuantityFormat DEFAULT = new QuantityFormat();

		public static QuantityFormat getInstance() => DEFAULT;

		protected QuantityFormat() { }

		// A dimensionless quantity is written as the bare number.
		public virtual string format(Quantity quantity)
		{
			string unit = quantity.getUnit().ToString();
			return unit.Length == 0 ? quantity.getValue().ToString() : quantity.getValue() + " " + unit;
		}

		// The number runs up to the first white space, the unit is the rest.
		public virtual Quantity parse(string text)
		{
			int start = 0;
			while (start < text.Length && char.IsWhiteSpace(text[start])) start++;
			int end = start;
			while (end < text.Length && !char.IsWhiteSpace(text[end])) end++;
			if (!double.TryParse(text.Substring(start, end - start), NumberStyles.Float, CultureInfo.InvariantCulture, out double value))
				throw new MeasurementParseException("Cannot parse number", text, start);
			return tec.units.ri.quantity.Quantities.getQuantity(java.lang.Double.valueOf(value), AbstractUnit.parse(text, end));
		}
	}
}

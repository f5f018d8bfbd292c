// Stand-in for tec.units.ri.quantity.NumberQuantity (JSR 363 reference implementation): a number with its unit.
using javax.measure;

namespace tec.units.ri.quantity
{
	public class NumberQuantity : java.lang.Object, Quantity
	{
		private readonly java.lang.Number value;
		private readonly AbstractUnit unit;

		internal NumberQuantity(java.lang.Number value, AbstractUnit unit)
		{
			this.value = value;
			this.unit = unit;
		}

		public virtual java.lang.Number getValue() => value;

		public virtual Unit getUnit() => unit;

		// The same quantity in the given unit (1.2 km to METRE is 1200.0 m); incompatible units throw UnconvertibleException.
		public virtual Quantity to(Unit target)
		{
			var u = (AbstractUnit)target;
			return u.equals(unit) ? this : new NumberQuantity(java.lang.Double.valueOf(unit.convert(value.doubleValue(), u)), u);
		}

		// The sum in this quantity's unit.
		public virtual Quantity add(Quantity addend)
			=> new NumberQuantity(java.lang.Double.valueOf(value.doubleValue() + addend.to(unit).getValue().doubleValue()), unit);

		public override bool equals(object o) => o is Quantity q && unit.equals(q.getUnit()) && value.Equals(q.getValue());

		public override int hashCode() => 31 * (31 + unit.hashCode()) + value.GetHashCode();

		public override string toString() => tec.units.ri.format.QuantityFormat.getInstance().format(this);
	}
}

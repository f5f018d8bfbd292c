// Stand-in for tec.units.ri.quantity.Quantities (JSR 363 reference implementation).
namespace tec.units.ri.quantity
{
	public sealed class Quantities : java.lang.Object
	{
		public static javax.measure.Quantity getQuantity(java.lang.Number value, javax.measure.Unit unit)
		{
			if (value == null || unit == null) throw new java.lang.NullPointerException();
			// A Unit not made by this stub fails this cast, while the library takes any Unit.
			return new NumberQuantity(value, (AbstractUnit)unit);
		}

		private Quantities() { }
	}
}

// Stand-in for javax.measure.Quantity (JSR 363 units of measurement API).
namespace javax.measure
{
	public interface Quantity
	{
		java.lang.Number getValue();
		Unit getUnit();
		Quantity to(Unit unit);
		Quantity add(Quantity addend);
	}
}

// Stand-in for javax.measure.quantity.Speed (JSR 363 units of measurement API).
namespace javax.measure.quantity
{
	public interface Speed : javax.measure.Quantity
	{
	}
}

// Stand-in for javax.measure.quantity.Length (JSR 363 units of measurement API).
namespace javax.measure.quantity
{
	public interface Length : javax.measure.Quantity
	{
	}
}

// Stand-in for javax.measure.Unit (JSR 363 units of measurement API).
namespace javax.measure
{
	public interface Unit
	{
		bool isCompatible(Unit that);
	}
}

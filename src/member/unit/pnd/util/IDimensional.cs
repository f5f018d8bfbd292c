/*
 * Declares length and width as quantities, with the height wrapped in an Optional.
 */
namespace com.draravan.jopt.member.unit.pnd.util
{
	public interface IDimensional
	{
		javax.measure.Quantity getLength();

		javax.measure.Quantity getWidth();

		java.util.Optional getHeight();
	}
}

// Stand-in for java.util.function.ToIntFunction (Java class library).
namespace java.util.function
{
	public interface ToIntFunction
	{
		int applyAsInt(object value);
	}
}

// Stand-in for java.util.function.IntFunction (Java class library).
namespace java.util.function
{
	public interface IntFunction
	{
		object apply(int value);
	}
}

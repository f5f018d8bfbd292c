// Stand-in for java.util.function.UnaryOperator (Java class library).
namespace java.util.function
{
	public interface UnaryOperator : Function
	{
	}
}

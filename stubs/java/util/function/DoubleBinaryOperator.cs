// Stand-in for java.util.function.DoubleBinaryOperator (Java class library).
namespace java.util.function
{
	public interface DoubleBinaryOperator
	{
		double applyAsDouble(double left, double right);
	}
}

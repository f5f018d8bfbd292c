// Stand-in for java.util.function.Supplier (Java class library).
namespace java.util.function
{
	public interface Supplier
	{
		object get();
	}
}

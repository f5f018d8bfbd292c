// Stand-in for java.util.concurrent.Callable (Java class library).
namespace java.util.concurrent
{
	public interface Callable
	{
		object call();
	}
}

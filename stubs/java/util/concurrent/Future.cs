// Stand-in for java.util.concurrent.Future (Java class library).
namespace java.util.concurrent
{
	public interface Future
	{
		object get();
		object get(long timeout, TimeUnit unit);
	}
}

// Stand-in for java.util.concurrent.ExecutorService (Java class library).
namespace java.util.concurrent
{
	public interface ExecutorService
	{
		Future submit(Callable task);
		void shutdown();
	}
}

// Stand-in for java.util.concurrent.RejectedExecutionException (Java class library).
namespace java.util.concurrent
{
	public class RejectedExecutionException : java.lang.RuntimeException
	{
		public RejectedExecutionException(string message) : base(message) { }
	}
}

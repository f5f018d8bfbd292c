// Stand-in for java.util.concurrent.ExecutionException (Java class library).
namespace java.util.concurrent
{
	public class ExecutionException : java.lang.Exception
	{
		public ExecutionException(System.Exception cause) : base(cause) { }
	}
}

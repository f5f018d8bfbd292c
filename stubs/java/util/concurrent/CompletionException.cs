// Stand-in for java.util.concurrent.CompletionException (Java class library).
namespace java.util.concurrent
{
	public class CompletionException : java.lang.RuntimeException
	{
		public CompletionException(System.Exception cause) : base(cause) { }
	}
}

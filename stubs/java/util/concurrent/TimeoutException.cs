// Stand-in for java.util.concurrent.TimeoutException (Java class library).
namespace java.util.concurrent
{
	public class TimeoutException : java.lang.Exception
	{
		public TimeoutException() { }
	}
}

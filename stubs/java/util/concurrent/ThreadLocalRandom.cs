// Stand-in for java.util.concurrent.ThreadLocalRandom (Java class library): one generator per thread.
namespace java.util.concurrent
{
	public sealed class ThreadLocalRandom : java.util.Random
	{
		[System.ThreadStatic] private static ThreadLocalRandom instance;

		private ThreadLocalRandom() { }

		public static ThreadLocalRandom current() => instance ??= new ThreadLocalRandom();
	}
}

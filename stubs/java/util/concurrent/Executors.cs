// Stand-in for java.util.concurrent.Executors (Java class library).
using System.Threading;

namespace java.util.concurrent
{
	public static class Executors
	{
		private static int poolCount;

		public static ExecutorService newFixedThreadPool(int nThreads) => new FixedPool(nThreads);

		// Java's ThreadPoolExecutor as newFixedThreadPool makes it: non-daemon threads "pool-N-thread-M".
		private sealed class FixedPool : java.lang.Object, ExecutorService
		{
			private readonly ForkJoinPool.Workers workers;
			private readonly int pool = Interlocked.Increment(ref poolCount);
			private int threads;

			internal FixedPool(int n)
			{
				if (n <= 0) throw new java.lang.IllegalArgumentException();
				workers = new ForkJoinPool.Workers(n, NewThread);
			}

			private java.lang.Thread NewThread()
			{
				var t = new java.lang.Thread(new Worker(workers), "pool-" + pool + "-thread-" + Interlocked.Increment(ref threads));
				t.setDaemon(false);
				return t;
			}

			public Future submit(Callable task) => workers.Submit(task);
			public void shutdown() => workers.Shutdown();
		}

		private sealed class Worker : java.lang.Object, java.lang.Runnable
		{
			private readonly ForkJoinPool.Workers workers;
			internal Worker(ForkJoinPool.Workers workers) { this.workers = workers; }
			public void run() => workers.Work();
		}
	}
}

// Stand-in for java.util.concurrent.ForkJoinPool (Java class library): up to `parallelism` worker threads,
// made by the pool's factory when tasks arrive, take the submitted tasks in order from one queue.
using System.Collections.Concurrent;
using System.Threading;

namespace java.util.concurrent
{
	public class ForkJoinPool : java.lang.Object, ExecutorService
	{
		public static readonly ForkJoinWorkerThreadFactory defaultForkJoinWorkerThreadFactory = new DefaultFactory();
		private static int poolCount;

		internal readonly string name = "ForkJoinPool-" + Interlocked.Increment(ref poolCount);
		private readonly ForkJoinWorkerThreadFactory factory;
		private readonly java.lang.Thread.UncaughtExceptionHandler handler;
		private readonly Workers workers;
		internal int nextIndex = -1;

		/// <summary>
		/// asyncMode is ignored here; in Java it chooses first-in-first-out scheduling for forked
		/// tasks that are never joined, and this stub has no forked tasks.
		/// </summary>
		public ForkJoinPool(int parallelism, ForkJoinWorkerThreadFactory factory, java.lang.Thread.UncaughtExceptionHandler handler, bool asyncMode)
		{
			if (parallelism <= 0) throw new java.lang.IllegalArgumentException();
			this.factory = factory ?? throw new java.lang.NullPointerException();
			this.handler = handler;
			workers = new Workers(parallelism, NewWorker);
		}

		private java.lang.Thread NewWorker()
		{
			var t = factory.newThread(this);
			if (t != null && handler != null) t.setUncaughtExceptionHandler(handler);
			return t;
		}

		public void execute(java.lang.Runnable task) => workers.Add(task);
		public Future submit(Callable task) => workers.Submit(task);
		public void shutdown() => workers.Shutdown();

		internal void RunWorker() => workers.Work();

		public interface ForkJoinWorkerThreadFactory
		{
			ForkJoinWorkerThread newThread(ForkJoinPool pool);
		}

		private sealed class DefaultFactory : java.lang.Object, ForkJoinWorkerThreadFactory
		{
			public ForkJoinWorkerThread newThread(ForkJoinPool pool) => new ForkJoinWorkerThread(pool);
		}

		// The task queue and its worker threads, shared with the pools of Executors. A task that
		// throws ends its worker (the thread's uncaught-exception handler gets the exception); the
		// next task starts a new one.
		internal sealed class Workers
		{
			private readonly BlockingCollection<java.lang.Runnable> queue = new();
			private readonly int max;
			private readonly System.Func<java.lang.Thread> newThread;
			private int alive;

			internal Workers(int max, System.Func<java.lang.Thread> newThread) { this.max = max; this.newThread = newThread; }

			internal void Add(java.lang.Runnable task)
			{
				if (task == null) throw new java.lang.NullPointerException();
				try { queue.Add(task); }
				catch (System.InvalidOperationException) { throw new RejectedExecutionException("Executor has been shut down"); }
				int n = Volatile.Read(ref alive);
				while (n < max)
				{
					if (Interlocked.CompareExchange(ref alive, n + 1, n) == n)
					{
						var t = newThread();
						if (t == null) Interlocked.Decrement(ref alive);
						else t.start();
						return;
					}
					n = Volatile.Read(ref alive);
				}
			}

			internal Future Submit(Callable task)
			{
				if (task == null) throw new java.lang.NullPointerException();
				var f = new CompletableFuture();
				Add(new Call(task, f));
				return f;
			}

			/// <summary>
			/// When a worker ends because a task threw, Java's pool tries to replace it at once so
			/// queued tasks keep running; here they wait until the next Add starts a thread.
			/// </summary>
			internal void Work()
			{
				try
				{
					foreach (var task in queue.GetConsumingEnumerable()) task.run();
				}
				finally { Interlocked.Decrement(ref alive); }
			}

			internal void Shutdown() => queue.CompleteAdding();
		}

		private sealed class Call : java.lang.Object, java.lang.Runnable
		{
			private readonly Callable task;
			private readonly CompletableFuture f;
			internal Call(Callable task, CompletableFuture f) { this.task = task; this.f = f; }

			public void run()
			{
				object r;
				try { r = task.call(); }
				catch (System.Exception e) { f.completeExceptionally(e); return; }
				f.complete(r);
			}
		}
	}
}

// Stand-in for java.util.concurrent.ForkJoinWorkerThread (Java class library).
namespace java.util.concurrent
{
	public class ForkJoinWorkerThread : java.lang.Thread
	{
		private readonly ForkJoinPool pool;
		private readonly int index;

		protected internal ForkJoinWorkerThread(ForkJoinPool pool)
		{
			this.pool = pool;
			index = System.Threading.Interlocked.Increment(ref pool.nextIndex);
			setName(pool.name + "-worker-" + (index + 1));
			setDaemon(true);
		}

		/// <summary>
		/// Never reused and unbounded here; Java's pool index stays below the pool's thread limit.
		/// </summary>
		public int getPoolIndex() => index;
		public override void run() => pool.RunWorker();
	}
}

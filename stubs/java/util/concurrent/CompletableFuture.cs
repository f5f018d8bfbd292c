// Stand-in for java.util.concurrent.CompletableFuture (Java class library). Async work runs on .NET's
// thread pool; dependent actions run in the thread that completes the source, or at once if it is done.
using System.Threading;
using java.util.function;

namespace java.util.concurrent
{
	public class CompletableFuture : java.lang.Object, Future
	{
		private readonly object gate = new object();
		private bool done;
		private object value;
		// The failure as Java stores it: a dependent stage holds it wrapped in a CompletionException.
		private System.Exception failure;
		private System.Action pending;

		public CompletableFuture() { }

		public static CompletableFuture supplyAsync(Supplier supplier)
		{
			var f = new CompletableFuture();
			System.Threading.Tasks.Task.Run(() => f.Run(() => f.complete(supplier.get())));
			return f;
		}

		public static CompletableFuture runAsync(java.lang.Runnable runnable)
		{
			var f = new CompletableFuture();
			System.Threading.Tasks.Task.Run(() => f.Run(() => { runnable.run(); f.complete(null); }));
			return f;
		}

		// Completes when all the given futures are; fails with the first failure among them (in order).
		public static CompletableFuture allOf(params CompletableFuture[] cfs)
		{
			var all = new CompletableFuture();
			int left = cfs.Length;
			if (left == 0) all.complete(null);
			foreach (var cf in cfs)
				cf.OnDone(() =>
				{
					if (Interlocked.Decrement(ref left) > 0) return;
					foreach (var c in cfs)
						if (c.failure != null) { all.Finish(null, Wrap(c.failure)); return; }
					all.complete(null);
				});
			return all;
		}

		public bool complete(object value) => Finish(value, null);

		public bool completeExceptionally(System.Exception ex) => Finish(null, ex ?? throw new java.lang.NullPointerException());

		public bool isDone()
		{
			lock (gate) return done;
		}

		public CompletableFuture thenApply(Function fn) => Then(d => d.complete(fn.apply(value)));

		public CompletableFuture thenAccept(Consumer action) => Then(d => { action.accept(value); d.complete(null); });

		public CompletableFuture thenCombine(CompletableFuture other, BiFunction fn)
		{
			var d = new CompletableFuture();
			OnDone(() => other.OnDone(() =>
			{
				var x = failure ?? other.failure;
				if (x != null) d.Finish(null, Wrap(x));
				else d.Run(() => d.complete(fn.apply(value, other.value)));
			}));
			return d;
		}

		public CompletableFuture whenComplete(BiConsumer action) => Then(d =>
		{
			try { action.accept(value, failure); }
			catch (System.Exception) when (failure != null) { d.Finish(null, Wrap(failure)); return; }
			d.Finish(value, failure == null ? null : Wrap(failure));
		}, true);

		public CompletableFuture handle(BiFunction fn) => Then(d => d.complete(fn.apply(value, failure)), true);

		public object get()
		{
			Await(-1);
			return Report(false);
		}

		public object get(long timeout, TimeUnit unit)
		{
			Await(System.Math.Max(0, unit.toMillis(timeout)));
			return Report(false);
		}

		public object join()
		{
			lock (gate)
				while (!done) Monitor.Wait(gate);
			return Report(true);
		}

		// A dependent stage: body runs when this one is done (at once if a failure is to be passed on,
		// unless always is set); an exception from body fails the dependent.
		private CompletableFuture Then(System.Action<CompletableFuture> body, bool always = false)
		{
			var d = new CompletableFuture();
			OnDone(() =>
			{
				if (failure != null && !always) d.Finish(null, Wrap(failure));
				else d.Run(() => body(d));
			});
			return d;
		}

		private void Run(System.Action body)
		{
			try { body(); }
			catch (System.Exception e) { Finish(null, Wrap(e)); }
		}

		private void OnDone(System.Action action)
		{
			lock (gate)
				if (!done) { pending += action; return; }
			action();
		}

		private bool Finish(object v, System.Exception x)
		{
			System.Action run;
			lock (gate)
			{
				if (done) return false;
				done = true;
				value = v;
				failure = x;
				run = pending;
				pending = null;
				Monitor.PulseAll(gate);
			}
			run?.Invoke();
			return true;
		}

		private static System.Exception Wrap(System.Exception x) => x is CompletionException ? x : new CompletionException(x);

		// Waits (interruptibly, as Java's get) up to millis, or without limit when millis is negative.
		private void Await(long millis)
		{
			long end = millis < 0 ? long.MaxValue : System.Environment.TickCount64 + System.Math.Min(millis, long.MaxValue / 2);
			lock (gate)
				while (!done)
				{
					if (java.lang.Thread.interrupted()) throw new java.lang.InterruptedException();
					long left = end - System.Environment.TickCount64;
					if (left <= 0) throw new TimeoutException();
					Monitor.Wait(gate, (int)System.Math.Min(left, 50));
				}
		}

		// Java's reporting: get throws ExecutionException with the cause, join a CompletionException.
		private object Report(bool join)
		{
			if (failure == null) return value;
			var cause = failure is CompletionException ce && ce.getCause() != null ? ce.getCause() : failure;
			if (join) throw failure is CompletionException ? failure : new CompletionException(failure);
			throw new ExecutionException(cause);
		}
	}
}

// Stand-in for java.util.stream.BaseStream (Java class library).
using System.Collections.Generic;
using System.Linq;

namespace java.util.stream
{
	public interface BaseStream : java.lang.AutoCloseable
	{
		BaseStream parallel();

		// What the stages of one pipeline share: the parallel flag and the close handlers.
		public sealed class Pipeline { internal bool parallel, closed; internal List<java.lang.Runnable> onClose = new(); }

		// One stage of a pipeline over a lazy .NET sequence; it can be used once, as in Java.
		public abstract class Stage<T> : java.lang.Object
		{
			internal readonly Pipeline pl;
			private IEnumerable<T> seq;

			internal Stage(Pipeline pl, IEnumerable<T> seq) { this.pl = pl ?? new Pipeline(); this.seq = seq; }

			private void Check()
			{
				if (seq == null || pl.closed) throw new java.lang.IllegalStateException("stream has already been operated upon or closed");
			}

			// Hands the sequence on to the next stage or the terminal operation; the stage is used up.
			internal IEnumerable<T> Use()
			{
				Check();
				var s = seq;
				seq = null;
				return s;
			}

			// Java's reduce without identity; false when there is no element.
			internal bool Fold(System.Func<T, T, T> f, out T r)
			{
				bool any = false;
				r = default;
				foreach (var x in Use()) { r = any ? f(r, x) : x; any = true; }
				return any;
			}

			protected void Flag(bool parallel) { Check(); pl.parallel = parallel; }

			internal void OnClose(java.lang.Runnable closeHandler)
			{
				Check();
				pl.onClose.Add(closeHandler);
			}

			public void close()
			{
				if (pl.closed) return;
				pl.closed = true;
				System.Exception first = null;
				foreach (var r in pl.onClose)
				{
					try { r.run(); } catch (System.Exception e) { first ??= e; }
				}
				if (first != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(first).Throw();
			}

			public java.util.Iterator iterator() => new Iter(Use().Select(x => (object)x).GetEnumerator());

			// Maps each element; on a parallel pipeline the mapping runs on the thread pool, order kept.
			internal IEnumerable<R> Map<R>(IEnumerable<T> s, System.Func<T, R> f)
			{
				if (!pl.parallel)
				{
					foreach (var x in s) yield return f(x);
					yield break;
				}
				var a = s.ToArray();
				var r = new R[a.Length];
				Par(() => System.Threading.Tasks.Parallel.For(0, a.Length, i => r[i] = f(a[i])));
				foreach (var x in r) yield return x;
			}

			internal void Each(System.Action<T> f)
			{
				var s = Use();
				if (pl.parallel) Par(() => System.Threading.Tasks.Parallel.ForEach(s, f));
				else foreach (var x in s) f(x);
			}

			// Runs parallel work and rethrows the first exception a worker threw, as Java does.
			private static void Par(System.Action a)
			{
				try { a(); }
				catch (System.AggregateException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerExceptions[0]).Throw(); }
			}
		}

		internal sealed class Iter : java.lang.Object, java.util.Iterator
		{
			private readonly IEnumerator<object> e;
			private bool ready, has;

			internal Iter(IEnumerator<object> e) { this.e = e; }

			public bool hasNext()
			{
				if (!ready) { has = e.MoveNext(); ready = true; }
				return has;
			}

			public object next()
			{
				if (!hasNext()) throw new java.util.NoSuchElementException();
				ready = false;
				return e.Current;
			}
		}
	}
}

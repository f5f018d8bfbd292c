// Stand-in for java.util.concurrent.atomic.AtomicInteger (Java class library).
using System.Threading;

namespace java.util.concurrent.atomic
{
	/// <summary>
	/// Of Java's update methods only getAndIncrement and addAndGet exist here.
	/// </summary>
	public class AtomicInteger : java.lang.Number
	{
		private int value;

		public AtomicInteger() { }
		public AtomicInteger(int initialValue) { value = initialValue; }

		public int get() => Volatile.Read(ref value);
		public int getAndIncrement() => Interlocked.Increment(ref value) - 1;
		public int addAndGet(int delta) => Interlocked.Add(ref value, delta);

		public override int intValue() => get();
		public override long longValue() => get();
		public override float floatValue() => get();
		public override double doubleValue() => get();
		public override string toString() => java.lang.Integer.toString(get());
	}
}

// Stand-in for java.util.concurrent.atomic.AtomicBoolean (Java class library).
using System.Threading;

namespace java.util.concurrent.atomic
{
	/// <summary>
	/// Lacks Java's compareAndSet and getAndSet.
	/// </summary>
	public class AtomicBoolean : java.lang.Object
	{
		private int value;

		public AtomicBoolean(bool initialValue) { value = initialValue ? 1 : 0; }

		public bool get() => Volatile.Read(ref value) != 0;
		public void set(bool newValue) => Volatile.Write(ref value, newValue ? 1 : 0);
		public override string toString() => get() ? "true" : "false";
	}
}

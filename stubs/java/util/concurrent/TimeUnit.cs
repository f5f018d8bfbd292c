// Stand-in for java.util.concurrent.TimeUnit (Java class library).
namespace java.util.concurrent
{
	public sealed class TimeUnit : java.lang.Enum
	{
		/// <summary>
		/// Java has seven units; only these two exist here, with Java's ordinals.
		/// </summary>
		public static readonly TimeUnit MILLISECONDS = new TimeUnit("MILLISECONDS", 2, 1L);
		public static readonly TimeUnit SECONDS = new TimeUnit("SECONDS", 3, 1000L);

		private readonly long millis;

		private TimeUnit(string name, int ordinal, long millis) : base(name, ordinal) { this.millis = millis; }

		// Saturates at Long.MIN_VALUE/MAX_VALUE, as Java's conversions do.
		public long toMillis(long d) => d > long.MaxValue / millis ? long.MaxValue : d < long.MinValue / millis ? long.MinValue : d * millis;

		public void sleep(long timeout)
		{
			if (timeout > 0) java.lang.Thread.sleep(toMillis(timeout));
		}
	}
}

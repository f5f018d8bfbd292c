// Stand-in for java.util.function.IntConsumer (Java class library).
namespace java.util.function
{
	public interface IntConsumer
	{
		void accept(int value);
		IntConsumer andThen(IntConsumer after) => __DefaultMethods.andThen(this, after);

		public static class __DefaultMethods
		{
			public static IntConsumer andThen(IntConsumer self, IntConsumer after)
			{
				java.util.Objects.requireNonNull(after);
				return new Fn(v => { self.accept(v); after.accept(v); });
			}
		}

		private sealed class Fn : IntConsumer
		{
			private readonly System.Action<int> f;
			internal Fn(System.Action<int> f) { this.f = f; }
			public void accept(int value) => f(value);
		}
	}
}

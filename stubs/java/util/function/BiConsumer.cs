// Stand-in for java.util.function.BiConsumer (Java class library).
namespace java.util.function
{
	public interface BiConsumer
	{
		void accept(object t, object u);
		BiConsumer andThen(BiConsumer after) => __DefaultMethods.andThen(this, after);

		public static class __DefaultMethods
		{
			public static BiConsumer andThen(BiConsumer self, BiConsumer after)
			{
				java.util.Objects.requireNonNull(after);
				return new Fn((t, u) => { self.accept(t, u); after.accept(t, u); });
			}
		}

		private sealed class Fn : BiConsumer
		{
			private readonly System.Action<object, object> f;
			internal Fn(System.Action<object, object> f) { this.f = f; }
			public void accept(object t, object u) => f(t, u);
		}
	}
}

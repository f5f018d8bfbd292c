// Stand-in for java.util.function.Consumer (Java class library).
namespace java.util.function
{
	public interface Consumer
	{
		void accept(object t);
		Consumer andThen(Consumer after) => __DefaultMethods.andThen(this, after);

		public static class __DefaultMethods
		{
			public static Consumer andThen(Consumer self, Consumer after)
			{
				java.util.Objects.requireNonNull(after);
				return new Fn(t => { self.accept(t); after.accept(t); });
			}
		}

		public static class __Helper
		{
			public static Consumer andThen(Consumer self, Consumer after) => __DefaultMethods.andThen(self, after);
		}

		private sealed class Fn : Consumer
		{
			private readonly System.Action<object> f;
			internal Fn(System.Action<object> f) { this.f = f; }
			public void accept(object t) => f(t);
		}
	}
}

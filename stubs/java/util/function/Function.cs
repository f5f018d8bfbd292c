// Stand-in for java.util.function.Function (Java class library).
namespace java.util.function
{
	public interface Function
	{
		object apply(object t);
		Function compose(Function before) => __DefaultMethods.compose(this, before);
		Function andThen(Function after) => __DefaultMethods.andThen(this, after);

		public static Function identity() => new Fn(t => t);

		public static class __DefaultMethods
		{
			public static Function compose(Function self, Function before)
			{
				java.util.Objects.requireNonNull(before);
				return new Fn(v => self.apply(before.apply(v)));
			}

			public static Function andThen(Function self, Function after)
			{
				java.util.Objects.requireNonNull(after);
				return new Fn(t => after.apply(self.apply(t)));
			}
		}

		public static class __Helper
		{
			public static Function compose(Function self, Function before) => __DefaultMethods.compose(self, before);
			public static Function andThen(Function self, Function after) => __DefaultMethods.andThen(self, after);
		}

		private sealed class Fn : Function
		{
			private readonly System.Func<object, object> f;
			internal Fn(System.Func<object, object> f) { this.f = f; }
			public object apply(object t) => f(t);
		}
	}
}

// Stand-in for java.util.function.BiFunction (Java class library).
namespace java.util.function
{
	public interface BiFunction
	{
		object apply(object t, object u);
		BiFunction andThen(Function after) => __DefaultMethods.andThen(this, after);

		public static class __DefaultMethods
		{
			public static BiFunction andThen(BiFunction self, Function after)
			{
				java.util.Objects.requireNonNull(after);
				return new Fn((t, u) => after.apply(self.apply(t, u)));
			}
		}

		private sealed class Fn : BiFunction
		{
			private readonly System.Func<object, object, object> f;
			internal Fn(System.Func<object, object, object> f) { this.f = f; }
			public object apply(object t, object u) => f(t, u);
		}
	}
}

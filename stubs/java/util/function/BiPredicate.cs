// Stand-in for java.util.function.BiPredicate (Java class library).
namespace java.util.function
{
	public interface BiPredicate
	{
		bool test(object t, object u);
		BiPredicate @and(BiPredicate other) => __DefaultMethods.and(this, other);
		BiPredicate @or(BiPredicate other) => __DefaultMethods.or(this, other);
		BiPredicate negate() => __DefaultMethods.negate(this);

		public static class __DefaultMethods
		{
			public static BiPredicate @and(BiPredicate self, BiPredicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn((t, u) => self.test(t, u) && other.test(t, u));
			}

			public static BiPredicate @or(BiPredicate self, BiPredicate other)
			{
				java.util.Objects.requireNonNull(other);
				return new Fn((t, u) => self.test(t, u) || other.test(t, u));
			}

			public static BiPredicate negate(BiPredicate self) => new Fn((t, u) => !self.test(t, u));
		}

		private sealed class Fn : BiPredicate
		{
			private readonly System.Func<object, object, bool> f;
			internal Fn(System.Func<object, object, bool> f) { this.f = f; }
			public bool test(object t, object u) => f(t, u);
		}
	}
}
